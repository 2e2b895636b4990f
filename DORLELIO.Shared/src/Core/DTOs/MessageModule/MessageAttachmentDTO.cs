/*
 * Carries one message attachment between layers. It links to its parent message through MessageId
 * and holds a file URL, Base64 file content, a file name and a storage name.
 */
using Mapster;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MessageModule
{
    public class MessageAttachmentDTO : Interfaces.IId
    {
        public Guid Id { get; set; }

        public Guid? HotelId { get; set; }

        public Guid MessageId { get; set; }

        /// <summary>
        /// Mapster skips this property when adapting into this type, so mapped copies leave Message
        /// unset and rely on MessageId.
        /// </summary>
        [AdaptIgnore(MemberSide.Destination)]
        public MessageDTO Message { get; set; }

        public string FileUrl { get; set; }

        public string FileContentAsBase64 { get; set; }

        public string FileName { get; set; }

        public string StorageName { get; set; }
    }
}
