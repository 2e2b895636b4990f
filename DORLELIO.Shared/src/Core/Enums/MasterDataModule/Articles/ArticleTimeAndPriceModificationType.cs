/*
 * Which guests a time and price modification applies to: everyone (10), children (20) or adults
 * (30).
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

public enum ArticleTimeAndPriceModificationType
{
    [Description("Kinder und Erwachsene")]
    General = 10,

    [Description("Kinder")]
    ChildLevelBased = 20,

    [Description("Erwachsene")]
    AdultBased = 30,
}
