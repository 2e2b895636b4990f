/*
 * Kiosk settings package proxy: the generic IEntityProxy contract over KioskSettingsPackageDTO,
 * with no members added.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.KioskClientSettings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;

public interface IKioskSettingsPackageProxy : IEntityProxy<KioskSettingsPackageDTO>
{
}
