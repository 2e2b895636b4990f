/*
 * Dashboard tile sizes from 1x1 to 6x6, each tagged with a Description label and a DashboardGrid
 * attribute holding its two numbers in the same order, plus an Unknown fallback.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.DashboardModule;

public enum DashboardGridSize
{
    /// <summary>
    /// Within each second number the first runs 1 to 6, so the implicit value of GAxB is (B−1)·6 +
    /// (A−1); for G3x2 that is 1·6 + 2 = 8.
    /// </summary>
    [Description("1x1")]
    [DashboardGrid(1, 1)]
    G1x1,

    [Description("2x1")]
    [DashboardGrid(2, 1)]
    G2x1,

    [Description("3x1")]
    [DashboardGrid(3, 1)]
    G3x1,

    [Description("4x1")]
    [DashboardGrid(4, 1)]
    G4x1,

    [Description("5x1")]
    [DashboardGrid(5, 1)]
    G5x1,

    [Description("6x1")]
    [DashboardGrid(6, 1)]
    G6x1,

    /// <summary>
    /// From here the second number is 2, and the same run of six repeats for each later second
    /// number.
    /// </summary>
    [Description("1x2")]
    [DashboardGrid(1, 2)]
    G1x2,

    [Description("2x2")]
    [DashboardGrid(2, 2)]
    G2x2,

    [Description("3x2")]
    [DashboardGrid(3, 2)]
    G3x2,

    [Description("4x2")]
    [DashboardGrid(4, 2)]
    G4x2,

    [Description("5x2")]
    [DashboardGrid(5, 2)]
    G5x2,

    [Description("6x2")]
    [DashboardGrid(6, 2)]
    G6x2,

    [Description("1x3")]
    [DashboardGrid(1, 3)]
    G1x3,

    [Description("2x3")]
    [DashboardGrid(2, 3)]
    G2x3,

    [Description("3x3")]
    [DashboardGrid(3, 3)]
    G3x3,

    [Description("4x3")]
    [DashboardGrid(4, 3)]
    G4x3,

    [Description("5x3")]
    [DashboardGrid(5, 3)]
    G5x3,

    [Description("6x3")]
    [DashboardGrid(6, 3)]
    G6x3,

    [Description("1x4")]
    [DashboardGrid(1, 4)]
    G1x4,

    [Description("2x4")]
    [DashboardGrid(2, 4)]
    G2x4,

    [Description("3x4")]
    [DashboardGrid(3, 4)]
    G3x4,

    [Description("4x4")]
    [DashboardGrid(4, 4)]
    G4x4,

    [Description("5x4")]
    [DashboardGrid(5, 4)]
    G5x4,

    [Description("6x4")]
    [DashboardGrid(6, 4)]
    G6x4,

    [Description("1x5")]
    [DashboardGrid(1, 5)]
    G1x5,

    [Description("2x5")]
    [DashboardGrid(2, 5)]
    G2x5,

    [Description("3x5")]
    [DashboardGrid(3, 5)]
    G3x5,

    [Description("4x5")]
    [DashboardGrid(4, 5)]
    G4x5,

    [Description("5x5")]
    [DashboardGrid(5, 5)]
    G5x5,

    [Description("6x5")]
    [DashboardGrid(6, 5)]
    G6x5,

    [Description("1x6")]
    [DashboardGrid(1, 6)]
    G1x6,

    [Description("2x6")]
    [DashboardGrid(2, 6)]
    G2x6,

    [Description("3x6")]
    [DashboardGrid(3, 6)]
    G3x6,

    [Description("4x6")]
    [DashboardGrid(4, 6)]
    G4x6,

    [Description("5x6")]
    [DashboardGrid(5, 6)]
    G5x6,

    [Description("6x6")]
    [DashboardGrid(6, 6)]
    G6x6,

    /// <summary>
    /// Unknown has no DashboardGrid attribute and takes the implicit value 36, right after G6x6
    /// (35); adding sizes before it changes its number.
    /// </summary>
    [Description("Unknown grid size")]
    Unknown
}
