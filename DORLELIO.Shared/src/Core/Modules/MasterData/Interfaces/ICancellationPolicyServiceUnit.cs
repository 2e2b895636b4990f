/*
 * Computes a cancellation fee from a policy, the arrival and booking dates, a cancellation
 * timestamp and a reference amount. The decimal result is wrapped in DORLELIOResult.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.Modules.MasterData.Interfaces;

public interface ICancellationPolicyServiceUnit
{
    public Task<DORLELIOResult<decimal>> CalculateCancellationFeeAsync(CancellationPolicyDTO cancellationPolicy, DateOnly arrivalDate, DateOnly bookingDate,
    DateTime cancellationDate, decimal referenceAmount);
}
