/*
 * Names which of two cash-desk systems is used, with Description labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.CashDeskModule
{
    public enum CashDeskType
    {
        [Description("Easy2Bon")]
        Easy2Bon,

        [Description("Gastronovi")]
        Gastronovi
    }
}
