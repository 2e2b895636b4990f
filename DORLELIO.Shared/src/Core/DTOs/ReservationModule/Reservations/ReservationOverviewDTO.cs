/*
 * Groups reservations into check-ins, check-outs and stay-overs for an overview.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ReservationOverviewDTO(
    IEnumerable<ReservationDTO> CheckIns,
    IEnumerable<ReservationDTO> CheckOuts,
    IEnumerable<ReservationDTO> StayOvers
    );
