/*
 * Carries a reservation room id and the list of article ids to add to it.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record AddArticlesToReservationRoomRequestDTO(Guid ReservationRoomId, List<Guid> ArticleIds);
