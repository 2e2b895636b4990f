/*
 * Describes a bookable package by id, name and description, with its rates and attached files.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public record AvailablePackageDTO(
    Guid Id,
    string Name,
    string Description,
    IEnumerable<AvailableRateDTO> Rates,
    IEnumerable<FileDTO> Files);
