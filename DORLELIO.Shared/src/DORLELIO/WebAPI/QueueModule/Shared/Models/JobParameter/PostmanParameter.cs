/*
 * Carries the inputs of a queued job: a mode, optional reservation, room and invoice identifiers,
 * dispatch settings, a recipient address and a mail template.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.Enums.Shared;

namespace DORLELIO.WebAPI.QueueModule.Shared.Models.JobParameter
{
	public class PostmanParameter
	{
		public PostmanMode PostmanMode { get; set; }

		public Guid? ReservationId { get; set; }
		public Guid? ReservationRoomId { get; set; }

		public Guid? InvoiceId { get; set; }

		public DispatchSettingDTO DispatchSettingDTO { get; set; }

		/// <summary>
		/// Defaults to false, so the flag is set only when a caller opts in explicitly.
		/// </summary>
		public bool ForceSend { get; set; } = false;

		public string ToEmail { get; set; }
		public CorrespondenceTemplateDTO MailTemplate { get; set; }
	}
}
