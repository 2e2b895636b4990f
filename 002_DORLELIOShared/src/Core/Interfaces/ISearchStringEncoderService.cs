using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface ISearchStringEncoderService
    {
        string Encode(string property);

        /// <summary>
        /// Returns the encoded name in both orders, first-last and last-first, so either order can
        /// be matched.
        /// </summary>
        public (string concatenatedFirstLastName, string concatenatedLastFirstName) EncodeContact(ContactDTO contact);
    }
}
