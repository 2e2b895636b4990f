// Stand-in for Galbelix.Blazor.Models.Dimension of the maker's Blazor UI library (not held by the project):
// the size of the browser window in pixels.
namespace Galbelix.Blazor.Models;

public class Dimension
{
    public int Width { get; set; }

    public int Height { get; set; }
}
