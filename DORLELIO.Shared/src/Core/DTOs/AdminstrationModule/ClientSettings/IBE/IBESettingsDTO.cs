/*
 * IBE settings, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.IBE;

public class IBESettingsDTO : EntityDTO
{
}
