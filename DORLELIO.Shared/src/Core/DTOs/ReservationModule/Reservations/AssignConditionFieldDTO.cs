/*
 * Bundles a reservation id, its condition field entries and the request source into one immutable
 * positional record.
 */
using DORLELIO.Shared.Core.Enums;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignConditionFieldDTO(
    Guid ReservationId,
    ICollection<ReservationConditionFieldDTO> ConditionFields,
    RequestSource RequestSource);
