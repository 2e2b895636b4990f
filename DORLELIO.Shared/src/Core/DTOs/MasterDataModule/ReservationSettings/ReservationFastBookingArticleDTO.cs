/*
 * Fast booking article of the reservation settings, an EntityDTO subtype.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;

public class ReservationFastBookingArticleDTO : EntityDTO
{
}
