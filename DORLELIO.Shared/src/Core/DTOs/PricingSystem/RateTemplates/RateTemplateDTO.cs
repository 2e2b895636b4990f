/*
 * Transfers a rate template's name, optional cancellation article and product groups; Clone is
 * shallow, so the clone shares the ProductGroups list.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;

public class RateTemplateDTO : EntityDTO, ICloneable
{
    public string Name { get; set; }
    public Guid? BookedCancellationArticleId { get; set; }
    public List<ProductGroupDTO> ProductGroups { get; set; }
    
    public object Clone()
    {
        return MemberwiseClone();
    }
}
