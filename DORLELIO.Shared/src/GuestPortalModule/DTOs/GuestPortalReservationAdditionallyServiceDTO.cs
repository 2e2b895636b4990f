/*
 * Guest portal entity DTO with no members beyond those of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalReservationAdditionallyServiceDTO : EntityDTO
{
}
