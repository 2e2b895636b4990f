/*
 * Carries room options: required planned dates, plus a nullable theme, cleaning and linen rhythms,
 * guest times and room id, and a NotChangeable flag.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ChangeReservationRoomOptionsRequestDTO(Guid Id,
    string? Theme,
    RoomCleaningRhythm? CleaningRhythm,
    RoomCleaningRhythm? LinenChangeRhythm,
    DateOnly PlannedArrivalDate,
    DateOnly PlannedDepartureDate,
    TimeSpan? PlannedGuestArrivalTime,
    TimeSpan? PlannedGuestDepartureTime,
    Guid? RoomId,
    bool NotChangeable);
