// Stand-in for Galbelix.Blazor.Resources of the maker's Blazor UI library (not held by the project): the fixed
// (German) texts the components show when the caller gives none.
namespace Galbelix.Blazor.Resources;

public static class STTexts
{
    public const string Loading = "Lade ...";

    public const string NoRecords = "Keine Einträge vorhanden.";
}
