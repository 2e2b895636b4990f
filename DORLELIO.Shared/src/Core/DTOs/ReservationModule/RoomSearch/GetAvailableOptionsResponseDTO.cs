/*
 * Wraps the availability result in a single AvailableOptions property.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public record GetAvailableOptionsResponseDTO(AvailabilitiesDTO AvailableOptions);
