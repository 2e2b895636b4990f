/*
 * Permission levels, each with a German description. The values 1, 2 and 4 are distinct powers of
 * two.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Shared.Enums.Shared;

public enum Permission
{
    [Description("Löschen")]
    Delete = 1,
    [Description("Anlegen/Bearbeiten")]
    Edit = 2,
    [Description("Sehen")]
    View = 4,
}
