/*
 * Bundles an attachment's content stream with its file name and content type.
 */
namespace DORLELIO.WebAPI.MessageModule.Shared.MessageHandling
{
	public class AttachmentStream
	{
		public Stream Stream { get; set; }

		public string FileName { get; set; }

		public string ContentType { get; set; }
	}
}
