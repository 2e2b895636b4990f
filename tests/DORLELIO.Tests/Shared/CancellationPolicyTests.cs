/*
 * Checks how the cancellation policy unit from the shared services turns a policy's warranty type
 * and levels into a fee for a 10 June arrival booked on 1 May. A found fee arrives in Value with
 * IsSuccessfull set; otherwise the single error is the German no-matching-level message.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.Enums.CancellationPolicy;
using DORLELIO.Shared.Core.Modules.MasterData.Interfaces;
using DORLELIO.Tests.Support;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class CancellationPolicyTests
{
    private readonly ICancellationPolicyServiceUnit unit = SharedServices.Get<ICancellationPolicyServiceUnit>();
    private static readonly DateOnly Arrival = new(2024, 6, 10), Booked = new(2024, 5, 1);

    private static CancellationPolicyDTO Policy(CancellationPolicyWarrantyType type, params CancellationLevelDTO[] levels) =>
        new() { Name = "Standard", WarrantyType = type, WarrantyAmount = 30, CancellationLevels = levels.ToList() };

    [Fact]
    public async Task Fee_follows_the_level_for_the_days_left_before_arrival()
    {
        var policy = Policy(CancellationPolicyWarrantyType.Before_Arrival,
            new CancellationLevelDTO { FromDays = 0, ToDays = 6, Amount = 100 }, new CancellationLevelDTO { FromDays = 7, ToDays = 30, Amount = 50 });

        // Nine days remain before the 10 June arrival, so the 7–30 level applies, and its amount
        // 50 gives 200, half of the 400 total.
        var fee = await unit.CalculateCancellationFeeAsync(policy, Arrival, Booked, new DateTime(2024, 6, 1, 10, 0, 0), 400m);

        Assert.True(fee.IsSuccessfull);
        Assert.Equal(200m, fee.Value);
    }

    [Theory]
    [InlineData(CancellationPolicyWarrantyType.Fixed, "2024-06-09 10:00", 60)]
    [InlineData(CancellationPolicyWarrantyType.After_Booking, "2024-05-03 18:00", 20)]
    [InlineData(CancellationPolicyWarrantyType.DayTime, "2024-06-10 11:59", 20)]
    [InlineData(CancellationPolicyWarrantyType.DayTime, "2024-06-09 23:00", 20)]
    [InlineData(CancellationPolicyWarrantyType.DayTime, "2024-06-11 08:00", null)]
    [InlineData(CancellationPolicyWarrantyType.Before_Arrival, "2024-05-01 10:00", null)]
    public async Task Each_warranty_type_picks_its_level(CancellationPolicyWarrantyType type, string cancelled, int? fee)
    {
        // Expected fees are shares of the 200 total: the 0–2 day level's amount 10 gives 20, while
        // Fixed expects 60, matching the warranty amount of 30. After_Booking cancels two days
        // after the booking, inside 0–2; Before_Arrival cancels 40 days ahead, beyond both levels,
        // and the last DayTime row cancels after arrival, so those find no level.
        var policy = Policy(type, new CancellationLevelDTO { FromDays = 0, ToDays = 2, FromTime = 0, ToTime = 720, Amount = 10 },
            new CancellationLevelDTO { FromDays = 3, ToDays = 6, FromTime = 720, ToTime = 1440, Amount = 100 });

        var result = await unit.CalculateCancellationFeeAsync(policy, Arrival, Booked, DateTime.Parse(cancelled), 200m);

        Assert.Equal(fee, result.IsSuccessfull ? (int?)result.Value : null);
        Assert.Equal(fee == null ? "Keinen passenden Policy-Level-Eintrag gefunden." : null, result.Errors.SingleOrDefault());
    }

    [Fact]
    public async Task A_policy_without_warranty_type_gives_no_result()
    {
        // Null here is the whole result, not a failed result carrying errors.
        Assert.Null(await unit.CalculateCancellationFeeAsync(new CancellationPolicyDTO { WarrantyType = null }, Arrival, Booked, DateTime.Now, 100m));
    }
}
