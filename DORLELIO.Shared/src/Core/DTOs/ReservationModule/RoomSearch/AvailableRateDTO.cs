/*
 * Carries one rate's id, its total price and its per-day breakdown.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public record AvailableRateDTO(
    Guid Id,
    decimal TotalPrice,
    IEnumerable<LogisPricePerDay> LogisPerDay);
