/*
 * Currency proxy: the generic IEntityProxy contract over CurrencyDTO, adding nothing.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Currencies;

public interface ICurrencyProxy : IEntityProxy<CurrencyDTO>
{
}
