/*
 * Contract for loading the aggregate message-dispatching data model of one reservation by its id;
 * the model comes wrapped in a DORLELIOResult.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using System;
using System.Threading.Tasks;

namespace DORLELIO.WebAPI.ReservationModule.Core.Services;

public interface IReservationAggregateMessageDispatchingDataModelRepository
{
    Task<DORLELIOResult<ReservationAggregateMessageDispatchingDataModel>> Get(Guid reservationId);
}
