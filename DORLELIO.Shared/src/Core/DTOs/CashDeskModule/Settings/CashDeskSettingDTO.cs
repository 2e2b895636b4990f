using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;

/// <summary>
/// Cash desk setting, the DTO of ICashDeskSettingsProxy.
/// </summary>
public class CashDeskSettingDTO : EntityDTO
{
}
