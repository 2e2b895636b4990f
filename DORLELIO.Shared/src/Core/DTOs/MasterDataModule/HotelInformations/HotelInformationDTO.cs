/*
 * Hotel information DTO that carries the hotel's currency as a nested CurrencyDTO.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;

public class HotelInformationDTO : EntityDTO
{
    public CurrencyDTO Currency { get; set; }
}
