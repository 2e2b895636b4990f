/*
 * Groups report figures by rooms, beds or guests. All is 0 and the only member without a
 * Description.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum FacilityCategory
    {
        All,
        [Description("Zimmer")]
        Room,
        [Description("Betten")]
        Bed,
        [Description("Gäste")]
        Guest
    }
}
