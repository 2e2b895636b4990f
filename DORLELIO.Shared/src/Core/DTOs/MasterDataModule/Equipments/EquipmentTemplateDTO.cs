/*
 * Carries an equipment template's Guid Id, identifier, name and image URL, with the name marked
 * for localization under the NameId key.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;

public class EquipmentTemplateDTO : IId
{
    public Guid Id { get; set; }
    public string Identifier { get; set; } = null!;
    [LocalizeAttribute("NameId")]
    public string Name { get; set; } = null!;
    public string ImageUrl { get; set; } = null!;

    /// <summary>
    /// Hashes by Id alone, so two templates with the same Id hash alike; Equals is not overridden,
    /// so equality stays by reference.
    /// </summary>
    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
