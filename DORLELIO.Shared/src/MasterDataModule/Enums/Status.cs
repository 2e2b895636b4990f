/*
 * Two members; each has a German Description text.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.MasterDataModule.Enums
{
    /// <summary>
    /// Inactive = 0, so default(Status) is Inactive.
    /// </summary>
    public enum Status
    {
        [Description("Inaktiv")]
        Inactive,

        [Description("Aktiv")]
        Active
    }
}
