// Stand-in for Galbelix.Blazor.Extensions of the maker's Blazor UI library (not held by the project): joining css
// classes, as the components build their class attribute from fixed classes and the caller's CssClass.
namespace Galbelix.Blazor.Extensions;

public static class CssClassExtensions
{
    /// <summary>The class list with the further classes appended; empty parts are left out.</summary>
    public static string AddCssClass(this string cssClass, params string[] further)
    {
        return string.Join(" ", new[] { cssClass }.Concat(further).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
    }
}
