using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface ISearchStringEncoderService
    {
        string Encode(string property);

        /// <summary>
        /// Returns the contact's fields as display text and, encoded, as the key to search.
        /// </summary>
        public (string Display, string ToBeSearched) EncodeContact(ContactDTO contact);
    }
}
