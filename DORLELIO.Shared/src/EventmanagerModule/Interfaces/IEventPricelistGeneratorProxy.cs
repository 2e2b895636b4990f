/*
 * Generates event price list rates from a request, taking a required cancellation token and
 * returning the list wrapped in DORLELIOResult.
 */
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists.Requests;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.EventmanagerModule.Interfaces;
public interface IEventPricelistGeneratorProxy
{
    public Task<DORLELIOResult<List<EventPricelistRateDTO>>> GeneratePricelistRatesAsync(GenerateEPLRatesRequest request, CancellationToken cancellationToken);
}
