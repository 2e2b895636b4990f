/*
 * Carries the inputs of an availability search: a room count, an adult count, one level entry per
 * child, and an arrival-to-departure date range.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// GetReadyForCheckIn stays false unless a caller passes true.
/// </summary>
public record GetAvailableOptionsRequestDTO(int RoomsCount,
                                            int AdultsCount,
                                            IEnumerable<ReservationRoomChildLevelDTO> ChildLevels,
                                            DateOnly Arrival,
                                            DateOnly Departure,
                                            bool GetReadyForCheckIn = false);
