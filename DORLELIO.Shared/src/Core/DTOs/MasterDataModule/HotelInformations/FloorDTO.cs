/*
 * Floor of the hotel information, a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;

public class FloorDTO : EntityDTO
{
}
