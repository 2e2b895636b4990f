/*
 * Checks a reservation against a list of reservation settings and returns a list of strings rather
 * than a single bool.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.Modules.ReservationSettings.Interfaces;

public interface IReservationSettingsUnit
{
    List<string> Validate(ReservationDTO reservation, List<ReservationSettingsDTO> reservationSettings);
}
