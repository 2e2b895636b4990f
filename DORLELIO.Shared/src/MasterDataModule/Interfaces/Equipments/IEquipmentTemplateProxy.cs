/*
 * Proxy contract for equipment templates, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Equipments;

public interface IEquipmentTemplateProxy : IEntityProxy<EquipmentTemplateDTO>
{
}
