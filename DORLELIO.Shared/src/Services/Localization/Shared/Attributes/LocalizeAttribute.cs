namespace DORLELIO.Shared.Services.Localization.Shared.Attributes;

/// <summary>
/// Marks a text property as translatable. The argument names the property that holds the
/// id of its translation (e.g. "NameId" for Name).
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class LocalizeAttribute : Attribute
{
    public string IdPropertyName { get; }

    public LocalizeAttribute(string idPropertyName)
    {
        IdPropertyName = idPropertyName;
    }
}
