/*
 * Article kinds numbered 0–5; only the last carries a Description label.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

public enum ArticleType
{
    Allgemein,
    Paketartikel,
    Auslageartikel,
    Logisartikel,
    Kurtaxe,
    [Description("Event Raummiete")]
    EventRaummietenarikel
}
