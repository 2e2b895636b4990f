/*
 * Default invoice date basis: arrival date or departure date, with German labels.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
public enum StandardInvoicesDate
{
    [Description("Anreisedatum")]
    ArrivalDate,

    [Description("Abreisedatum")]
    DepartureDate
}
