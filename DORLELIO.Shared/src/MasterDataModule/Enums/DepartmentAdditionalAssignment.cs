/*
 * Declares five members with implicit values 0 to 4. Each member carries a German display text in
 * its Description attribute.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.MasterDataModule.Enums
{
    /// <summary>
    /// Reordering members changes the integer values already stored.
    /// </summary>
    public enum DepartmentAdditionalAssignment
    {
        [Description("Allgemeine Infos")]
        GeneralInformation,

        [Description("Zimmerinfo")]
        RoomInformation,

        [Description("Gästeaccount")]
        GuestAccount,

        [Description("Rechnungsinfo")]
        InvoiceInformation,

        [Description("IBE-Infos")]
        IBEInformation
    }
}
