/*
 * Records one chosen room option: its category, package and rate ids, a total price, and a price
 * for each day.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// RoomId is optional and defaults to null when a caller leaves it out.
/// </summary>
public record ChosenOptionDTO(Guid CategoryId, Guid PackageId, Guid RateId, decimal TotalPrice, IEnumerable<LogisPricePerDay> LogisPerDay, Guid? RoomId = null);

public record LogisPricePerDay(DateOnly Day, decimal Price);
