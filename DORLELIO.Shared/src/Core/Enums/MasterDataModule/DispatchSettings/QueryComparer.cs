/*
 * Comparison operator for dispatch queries; values start at 1, so 0 matches no operator.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum QueryComparer
{
    [Description("Gleich")]
    eq = 1, // equal

    [Description("Größer (als)")]
    gt = 2, // greater than

    [Description("Kleiner (als)")]
    lt = 3 // lesser than
}
