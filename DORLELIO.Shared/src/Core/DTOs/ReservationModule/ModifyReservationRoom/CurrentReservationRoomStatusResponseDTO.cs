/*
 * Response record pairing one reservation room id with its status value, both set through the
 * positional constructor.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record CurrentReservationRoomStatusResponseDTO(Guid ReservationRoomId,
                                                      Enums.ReservationModule.ReservationRoomStatus ReservationRoomStatus);
