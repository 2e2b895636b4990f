/*
 * Request passed to ILocalCashDeskCarrierProxy.AddHotelAsync, which returns a bool.
 */
namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;

public class CashDeskCarrierAddHotelRequest
{
}
