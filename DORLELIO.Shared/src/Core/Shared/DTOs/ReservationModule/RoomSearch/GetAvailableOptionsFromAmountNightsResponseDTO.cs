using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
namespace DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// Response with available options
/// </summary>
/// <param name="AvailableOptions">Available options</param>
public record GetAvailableOptionsFromAmountNightsResponseDTO(AvailabilitiesDTO AvailableOptions);
