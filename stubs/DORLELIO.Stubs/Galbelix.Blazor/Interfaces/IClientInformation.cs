// Stand-in for Galbelix.Blazor.Interfaces.IClientInformation of the maker's Blazor UI library (not held by the project):
// named facts about the client (hotel, user ...) as key/value pairs.
namespace Galbelix.Blazor.Interfaces;

public interface IClientInformation
{
    Dictionary<string, string> Entries { get; set; }
}
