using DORLELIO.Shared.Core.DTOs.MessageModule;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates
{
    /// <summary>
    /// Class with extension member functions for <c>DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates.DocumentType</c>.
    /// </summary>
    public static class DocumentTypeExtension
    {
        /// <summary>
        /// Maps the <c>DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates.DocumentType</c> to a <c>DORLELIO.Shared.Core.DTOs.MessageModule.MessageType</c>.
        /// </summary>
        /// <param name="documentType">The given <c>DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates.DocumentType</c>.</param>
        /// <returns>The <c>DORLELIO.Shared.Core.DTOs.MessageModule.MessageType</c> if it's possible, otherwise null.</returns>
        public static MessageType? MapToMessageType(this DocumentType documentType)
        {
            // Only Email and SMS have a message channel; every other document type yields null, so
            // callers must handle a missing channel.
            return documentType switch
            {
                DocumentType.Email => MessageType.HotelMail,
                DocumentType.SMS => MessageType.SMS,
                _ => null,
            };
        }
    }
}
