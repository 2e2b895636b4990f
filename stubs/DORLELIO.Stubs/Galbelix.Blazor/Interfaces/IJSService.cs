// Stand-in for Galbelix.Blazor.Interfaces.IJSService of the maker's Blazor UI library (not held by the project):
// browser facts read through JavaScript.
using Galbelix.Blazor.Models;

namespace Galbelix.Blazor.Interfaces;

public interface IJSService
{
    /// <summary>The inner width and height of the browser window.</summary>
    Task<Dimension> GetClientDimension();
}
