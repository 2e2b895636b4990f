
/*
 * Holds one right as a number, a module label, a section label and a Permission level, and derives
 * a Rank from the level so that lists can be sorted View, Edit, Delete. GlobalPermissions gathers
 * the static permission sets into one list in a fixed order.
 */
namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// User Permission
    /// </summary>
    public class UserPermission : IUserPermission
    {
        #region Constructors
        /// <summary>
        /// Leaves every property at its default (Index 0, labels null, Rank 0), since the rank
        /// mapping runs only in the other constructor.
        /// </summary>
        public UserPermission() { }

        /// <summary>
        /// UserPermission
        /// </summary>
        /// <param name="permissionIndex">Index der Berechtigung</param>        
        public UserPermission(int permissionIndex, string modul, string section, DORLELIO.Shared.Core.Shared.Enums.Shared.Permission permission)
        {
            this.Index = permissionIndex;
            this.Modul = modul;
            this.Section = section;
            this.Permission = permission;
            // Rank starts at 0, so a Permission value other than View, Edit or Delete keeps rank 0
            // and sorts ahead of every view in GlobalPermissions.
            Rank = 0;
            SectionPermission = 0;

            // Zuweisung einer Rangordnung
            if (permission == DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View)
            {
                Rank = 1;
            }
            else if (permission == DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit)
            {
                Rank = 2;
            }
            else if (permission == DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete)
            {
                Rank = 3;
            }
        }
        #endregion
        public int Index { get; set; }
        public string Modul { get; set; }
        public string Section { get; set; }
        public DORLELIO.Shared.Core.Shared.Enums.Shared.Permission Permission { get; set; }

        /// <summary>
        /// Rank für eine übergreifende Sortierung nach der Berechtigungen
        /// </summary>
        public int Rank { get; set; }
        /// <summary>
        /// The constructor sets this to 0, and nothing in this class gives it another value.
        /// </summary>
        public int SectionPermission { get; set; }

        /// <summary>
        /// Returns a new list on each call, but its items are the same objects held in the static
        /// sets, so changing a property on a returned item changes that set too. Each set is sorted
        /// on its own by the stable OrderBy and appended in the order below, so the result stays
        /// grouped by set. For example, SettingsPermissionSet contributes 36, 37, 38 right after
        /// the finance rights.
        /// </summary>
        public static List<IUserPermission> GlobalPermissions()
        {
            List<IUserPermission> PermissionsList = new List<IUserPermission>();
            PermissionsList.AddRange(DORLELIO.Shared.Core.Models.Permissions.FrontOfficePermissions.FrontOfficePermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(DORLELIO.Shared.Core.Models.Permissions.FinancesPermissions.FinancesPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(DORLELIO.Shared.Core.Models.Permissions.SettingsPermissions.SettingsPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(MasterDataPermissions.MasterDataPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(PriceSystemPermissions.PriceSystemPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(ReservationPermissions.ReservationPermissionsSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(FinanceSettingsPermissions.FinanceSettingsPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(DocumentTemplatesPermissions.DocumentTemplatesPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(DispatchSettingsPermissions.DispatchSettingsPermissionSet.OrderBy(x => x.Rank));

            PermissionsList.AddRange(ModulePermissions.ModulePermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(InterfacePermissions.InterfacePermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(FunctionPermissions.FunctionPermissionsSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(EventmanagerPermissions.EventmangerPermissionsSet.OrderBy(x => x.Rank));

            PermissionsList.AddRange(DORLELIO.Shared.Core.Shared.Models.Permissions.HotelInformationPermissions.HotelInformationPermissionSet.OrderBy(x => x.Rank));
            PermissionsList.AddRange(DORLELIO.Shared.Core.Shared.Models.Permissions.AutomaticItemBookingPermissions.AutomaticItemBookingPermissionsSet.OrderBy(x => x.Rank));

            return PermissionsList;
        }

    }
}
