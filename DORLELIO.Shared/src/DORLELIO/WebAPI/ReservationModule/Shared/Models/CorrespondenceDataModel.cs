/*
 * Groups the contacts a reservation message can be sent to. It holds a single orderer contact and
 * separate lists for main guests and companions.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule;
using DORLELIO.Shared.Core.DTOs.ReservationModule;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
using System.Collections.Generic;

namespace DORLELIO.WebAPI.ReservationModule.Shared.Models
{
    public class CorrespondenceDataModel
    {
        public ReservationMessageDispatchingContact OrdererAddress { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to or iterate them without a
        /// null check.
        /// </summary>
        public List<ReservationMessageDispatchingContact> MainGuestAddress { get; set; }
            = new List<ReservationMessageDispatchingContact>();

        public List<ReservationMessageDispatchingContact> CompanionAddresses { get; set; }
            = new List<ReservationMessageDispatchingContact>();
    }
}
