/*
 * Local cash desk carrier proxy with one call, adding a hotel, answered by a bool.
 */
using DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;

namespace DORLELIO.Shared.CashDeskModule.Interfaces;

public interface ILocalCashDeskCarrierProxy
{
    public Task<bool> AddHotelAsync(CashDeskCarrierAddHotelRequest request);
}
