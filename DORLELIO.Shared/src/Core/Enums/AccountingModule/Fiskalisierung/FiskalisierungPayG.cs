/*
 * Payment kinds for fiscalization, numbered 0 to 8 in a row, each with a German label in a
 * Description attribute. The default value 0 is Bar, not Keine, so an unset field reads as cash.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.Fiskalisierung
{
    public enum FiskalisierungPayG
    {
        [Description("Bar")] Bar = 0,
        [Description("Unbar")] Unbar = 1,
        [Description("Keine")] Keine = 2,
        [Description("EC Karte")] ECKarte = 3,
        [Description("Kreditkarte")] Kreditkarte = 4,
        [Description("Elektronischer Zahlungsdienstleister")] ElZahlungsdienstleister = 5,
        [Description("Guthabenkarte")] Guthabenkarte = 6,
        [Description("Gutschein")] Gutschein = 7,
        [Description("Offener Posten")] OffenerPosten = 8
    }
}
