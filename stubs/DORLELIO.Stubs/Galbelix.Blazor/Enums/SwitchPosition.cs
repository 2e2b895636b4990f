// Stand-in for Galbelix.Blazor.Enums.SwitchPosition of the maker's Blazor UI library (not held by the project):
// the side a two-way switch stands on.
namespace Galbelix.Blazor.Enums;

public enum SwitchPosition
{
    Left,
    Right
}
