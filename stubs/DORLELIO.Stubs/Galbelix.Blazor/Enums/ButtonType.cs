// Stand-in for Galbelix.Blazor.Enums.ButtonType of the maker's Blazor UI library (not held by the project):
// the HTML type of the button an STButton renders.
namespace Galbelix.Blazor.Enums;

public enum ButtonType
{
    Button,
    Submit,
    Reset
}
