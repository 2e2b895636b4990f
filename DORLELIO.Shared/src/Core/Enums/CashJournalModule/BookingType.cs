using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.CashJournalModule
{
    /// <summary>
    /// Kassenbuch Buchungsart
    /// </summary>
    public enum BookingType
    {
        /// <summary>
        /// Einlage
        /// </summary>
        [Description("Einlage")]
        CashIn,
        /// <summary>
        /// Einnahme
        /// </summary>
        [Description("Einnahme")]
        Income,
        /// <summary>
        /// Ausgabe
        /// </summary>
        [Description("Ausgabe")]
        Expenditure,
        /// <summary>
        /// Storno
        /// </summary>
        [Description("Storno")]
        Cancellation,
        /// <summary>
        /// Korrektur
        /// </summary>
        [Description("Korrektur")]
        Correction,
        /// <summary>
        /// Abrechnung
        /// </summary>
        [Description("Abrechnung")]
        CashUp
    }
}
