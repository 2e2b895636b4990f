namespace DORLELIO.Shared.MasterDataModule.Extensions;

using DORLELIO.Shared.Core.Enums.MasterDataModule.RateAdjustments;

/// <summary>
/// Provides extension methods for <see cref="AdjustmentAccountingType"/>
/// </summary>
public static class AdjustmentAccountingTypeExtensions
{
    /// <summary>
    /// Get the sign for an adjustment accounting type
    /// </summary>
    /// <param name="adjustmentAccountingType">The enum</param>
    /// <returns>The correct sign for the value</returns>
    public static string GetAdjustmentAccountingSign(this AdjustmentAccountingType adjustmentAccountingType) =>
        adjustmentAccountingType switch
        {
            AdjustmentAccountingType.Surcharge => "+",
            AdjustmentAccountingType.Discount => "-",
            _ => string.Empty,
        };
}
