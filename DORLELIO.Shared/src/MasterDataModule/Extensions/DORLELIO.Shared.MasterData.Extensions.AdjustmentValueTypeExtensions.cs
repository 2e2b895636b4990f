namespace DORLELIO.Shared.MasterDataModule.Extensions;

using DORLELIO.Shared.Core.Enums.Shared;

/// <summary>
/// Provides extension methods for <see cref="AdjustmentValueType"/>
/// </summary>
public static class AdjustmentValueTypeExtensions
{
    /// <summary>
    /// Get the sign for an adjustment value type (per unit)
    /// </summary>
    /// <param name="adjustmentType">The enum</param>
    /// <returns>The correct sign for the value</returns>
    public static string GetValueUnitSign(this AdjustmentValueType adjustmentType) =>
        adjustmentType switch
        {
            AdjustmentValueType.Absolute => "€",
            AdjustmentValueType.Percentage => "%",
            _ => string.Empty,
        };

}
