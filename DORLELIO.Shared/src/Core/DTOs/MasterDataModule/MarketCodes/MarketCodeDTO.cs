/*
 * Market code, with a flag for whether tourist tax applies.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;

public class MarketCodeDTO : EntityDTO
{
    public bool ApplyTouristTax { get; set; }
}
