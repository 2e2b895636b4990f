/*
 * Returns the BCC email address from reservation settings only when the BCC flag setting is true.
 * If the flag is false or absent, or the address setting is missing, it returns an empty string.
 * Both lookups match the other-settings category by its enum name.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;

public static class ReservationSettingsDTOExtensions
{
    public static string BCCMailAddress(this IEnumerable<ReservationSettingsDTO> reservationSettings)
    {
        if (!(reservationSettings.FirstOrDefault(x => x.Category.Equals(ReservationSettingCategory.ReservationOtherSettings.ToString()) && x.Identifier.Equals("BCC"))?.BoolValue ?? false))
            return string.Empty;

        return reservationSettings.FirstOrDefault(x => x.Category.Equals(ReservationSettingCategory.ReservationOtherSettings.ToString()) && x.Identifier.Equals("BCCEmail"))?.Value ?? string.Empty;
    }
}
