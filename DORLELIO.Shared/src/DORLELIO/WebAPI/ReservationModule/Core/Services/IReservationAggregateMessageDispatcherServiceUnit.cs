/*
 * Contract for the messages tied to a reservation: planning them, listing dispatched ones as
 * MessageDTOs, and forcing a send for one dispatch setting at either reservation or
 * reservation-room level. Each call returns a DORLELIOResult, so callers must check it for
 * failure.
 */
using DORLELIO.Shared.Core.DTOs.MessageModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.WebAPI.ReservationModule.Core.Services;

public interface IReservationAggregateMessageDispatcherServiceUnit
{
    Task<DORLELIOResult> PlanMessages(Guid reservationId);

    Task<DORLELIOResult<IEnumerable<MessageDTO>>> GetDispatchedMessages(Guid reservationId);

    Task<DORLELIOResult> ManuallySendMessageForReservation(Guid reservationId, Guid dispatchSettingId);

    Task<DORLELIOResult> ManuallySendMessageForReservationRoom(Guid reservationRoomId, Guid dispatchSettingId);

    /// <summary>
    /// Returns a list of DispatchType and string pairs, one pair per entry.
    /// </summary>
    Task<DORLELIOResult<List<(DispatchType,string)>>> WhyHasThisEmailNotBeenGenerated(Guid reservationId);
}
