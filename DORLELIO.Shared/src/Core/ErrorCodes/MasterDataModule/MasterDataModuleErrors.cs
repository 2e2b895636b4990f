/*
 * Master-data error codes 4001 and 4002: no SMTP data stored for the hotel, and hotel not found.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.MasterDataModule
{
    public enum MasterDataModuleErrors
    {
        [Description("Keine SMTP-Daten für das Hotel hinterlegt")]
        NoSMTPDataAvailable = 4001,
        [Description("Hotel nicht gefunden")]
        HotelNotFound = 4002
    }
}
