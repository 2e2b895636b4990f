/*
 * Builds a German label for a price row from either a person count or a child level with a bed
 * type. personCount takes precedence over the other values, and when both personCount and bedType
 * are null the label is empty.
 */
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Blazor.Shared.Services;

internal class DisplayNameService : IDisplayNameService
{
    public string GetDisplayName(int? personCount, string? childLevelName, BedType? bedType)
    {
        string name = "";
        if (personCount != null)
        {
            name = $"{personCount.Value} {(personCount == 1 ? "Person" : "Personen")}";
            // The value -1 replaces the count text with a label for each additional person; 1
            // gives "1 Person" and 3 gives "3 Personen".
            if (personCount == -1)
            {
                name = "Jede weitere Person";
            }
        }
        else if (bedType != null)
        {
            // The child level name is the base, and a known bed type appends its suffix to it.
            name = childLevelName;
            if (bedType == BedType.RegularBed)
            {
                name += " (im regulären Bett)";
            }
            else if (bedType == BedType.ParentsBed)
            {
                name += " (im Bett der Eltern)";
            }
            else if (bedType == BedType.ExtraBed)
            {
                name += " (im Zustellbett)";
            }
            else if (bedType == BedType.BabyBed)
            {
                name += " (im Babybett)";
            }
        }

        return name;
    }
}
