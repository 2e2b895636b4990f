namespace DORLELIO.Shared.Services.Localization.Shared.Attributes;

/// <summary>
/// Marks a list reached through an n:m relation; the argument names the entity of the list's
/// items, whose localized properties are to be translated.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class LocalizeNMAttribute : Attribute
{
    public string EntityName { get; }

    public LocalizeNMAttribute(string entityName)
    {
        EntityName = entityName;
    }
}
