namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

/// <summary>
/// Whether one contact field is shown and whether it must be filled, for one person type and
/// request source (see IContactFieldService.GetVisibleAndRequiredDictionary).
/// </summary>
public class CustomContactFieldDisplaySettings
{
    public bool IsVisible { get; set; }

    public bool IsRequired { get; set; }
}
