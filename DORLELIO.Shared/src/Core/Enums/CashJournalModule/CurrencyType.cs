namespace DORLELIO.Shared.Core.Enums.CashJournalModule
{
    /// <summary>
    /// Kassenbuch Währungsart
    /// </summary>
    public enum CurrencyType
    {
        /// <summary>
        /// Coin is 0 and Banknote is 1, by declaration order.
        /// </summary>
        Coin,
        Banknote,
    }
}
