namespace DORLELIO.Shared.MasterDataModule.Helpers;

using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;

/// <summary>
/// Helper class for reading values from <see cref="ReservationSettingsDTO"/> objects.
/// </summary>
public static class ReservationSettingsHelper
{
    /// <summary>
    /// Gets the boolean value from a reservation settings DTO.
    /// </summary>
    /// <param name="reservationSettingsDTO">The reservation settings DTO from which to retrieve the bool value.</param>
    /// <returns>Returns the corresponding boolean value if the reservation settings DTO is not null; otherwise, returns false.</returns>
    public static bool GetBoolValue(ReservationSettingsDTO reservationSettingsDTO)
    {
        // A null DTO is treated as an unset setting rather than an error.
        if (reservationSettingsDTO is null)
        {
            // A missing setting reads as false, so callers cannot tell it apart from a stored
            // false.
            return false;
        }
        else
        {
            // The flag is returned as stored, with no further check.
            return reservationSettingsDTO.BoolValue;
        }
    }

    /// <summary>
    /// Gets the string value from a reservation settings DTO.
    /// </summary>
    /// <param name="reservationSettingsDTO">The reservation settings DTO from which to retrieve the string value.</param>
    /// <returns>Returns the corresponding string value if the reservation settings DTO is not null; otherwise, returns an empty string.</returns>
    public static string GetValue(ReservationSettingsDTO reservationSettingsDTO)
    {
        // A null DTO is treated as an unset setting rather than an error.
        if (reservationSettingsDTO is null)
        {
            // A missing setting reads as an empty string, so callers cannot tell it apart from a
            // stored empty value.
            return string.Empty;
        }
        else
        {
            // The stored Value is returned unchanged. If that property is null, the result is null
            // rather than empty.
            return reservationSettingsDTO.Value;
        }
    }
}
