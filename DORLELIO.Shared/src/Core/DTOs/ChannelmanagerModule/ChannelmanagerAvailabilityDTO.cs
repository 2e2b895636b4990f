/*
 * Channel manager availability, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;

public class ChannelmanagerAvailabilityDTO : EntityDTO
{
}
