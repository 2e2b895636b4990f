/*
 * Tax rate with validity periods; Clone gives the copy its own list, but the period objects inside
 * remain shared.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;

public class TaxRateDTO : EntityDTO, ICloneable
{
    public List<TaxRateValidityPeriodDTO> TaxRateValidityPeriods { get; set; } = new();
    
    public object Clone()
    {
        var clone = (TaxRateDTO)MemberwiseClone();
        clone.TaxRateValidityPeriods = TaxRateValidityPeriods?.ToList();
        return clone;
    }
}
