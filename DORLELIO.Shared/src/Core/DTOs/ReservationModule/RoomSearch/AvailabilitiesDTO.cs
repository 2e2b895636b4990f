using System.Collections.ObjectModel;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// Represents a collection of <see cref="AvailableRoomCategoryDTO"/> objects.
/// </summary>
public class AvailabilitiesDTO: Collection<AvailableRoomCategoryDTO> {

}
