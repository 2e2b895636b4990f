// Stand-in for Galbelix.Blazor.Enums.TooltipTrigger of the maker's Blazor UI library (not held by the project):
// the user action on the target element that opens a tooltip.
namespace Galbelix.Blazor.Enums;

public enum TooltipTrigger
{
    Hover,
    MouseEnter,
    Click
}
