/*
 * Pairs a room category with how many of its rooms are free.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public record AvailableCountPerRoomCategoryDTO(
    int FreeCount,
    RoomCategoryDTO Category);
