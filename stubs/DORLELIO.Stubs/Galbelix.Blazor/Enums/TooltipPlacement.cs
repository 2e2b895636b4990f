// Stand-in for Galbelix.Blazor.Enums.TooltipPlacement of the maker's Blazor UI library (not held by the project):
// the side of its target element a tooltip opens on.
namespace Galbelix.Blazor.Enums;

public enum TooltipPlacement
{
    Top,
    Bottom,
    Left,
    Right
}
