using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.CashDesk;

/// <summary>
/// enum for cash desk sales levels
/// </summary>
public enum CashDeskSalesLevels
{
    /// <summary>
    /// enum for article level
    /// </summary>
    [Description("Artikelebene")]
    ArticleLevel,
    /// <summary>
    /// enum for tax level
    /// </summary>
    [Description("Steuerebene")]
    TaxLevel,
}
