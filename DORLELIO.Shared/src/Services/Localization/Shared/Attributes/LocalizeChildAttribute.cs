namespace DORLELIO.Shared.Services.Localization.Shared.Attributes;

/// <summary>
/// Marks a property holding a child object (or a list of them) whose own localized
/// properties are to be translated as well.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class LocalizeChildAttribute : Attribute
{
}
