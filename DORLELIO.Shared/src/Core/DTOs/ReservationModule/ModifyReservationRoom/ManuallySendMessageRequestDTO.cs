/*
 * Request record holding reservation and dispatch setting ids; the room id is nullable, so a
 * request may name no room.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ManuallySendMessageRequestDTO(Guid ReservationId,
                                            Guid? ReservationRoomId,
                                            Guid DispatchSettingId);
