/*
 * Defines the numeric rights for the master data area and pairs each number with a module label, a
 * section label and a Permission level in one static list. UserPermission.GlobalPermissions reads
 * that list, sorts it by Rank and appends it after the settings rights. The numbers here therefore
 * must not collide with those used by the other permission classes.
 */
namespace DORLELIO.Shared.Core.Models.Permissions
{
    /// <summary>
    /// Master data rights take numbers 39 to 62, three per section in the order view, create/edit,
    /// delete.
    /// </summary>
    public class MasterDataPermissions
    {
        #region Site
        /// <summary>
        /// Hotel data section, labelled "Hoteldaten" in the set. ModulePermissions has its own
        /// hotel information rights with other numbers, 168 to 170, and the label
        /// "Hotelinformationen".
        /// </summary>
        public const int Permission_Masterdata_HotelInformation_View = 39;
        public const int Permission_Masterdata_HotelInformation_CreateEdit = 40;
        public const int Permission_Masterdata_HotelInformation_Delete = 41;


        /// <summary>
        /// Departments section, 42 to 44, labelled "Hotelabteilungen" in the set.
        /// </summary>
        public const int Permission_Masterdata_HotelDepartments_View = 42;
        public const int Permission_Masterdata_HotelDepartments_CreateEdit = 43;
        public const int Permission_Masterdata_HotelDepartments_Delete = 44;


        /// <summary>
        /// The UserGroups constants appear in the set under the section label "Rollen", so match
        /// them by constant or number rather than by label text.
        /// </summary>
        public const int Permission_Masterdata_UserGroups_View = 45;
        public const int Permission_Masterdata_UserGroups_CreateEdit = 46;
        public const int Permission_Masterdata_UserGroups_Delete = 47;


        /// <summary>
        /// Employees section, 48 to 50, labelled "Personaldaten".
        /// </summary>
        public const int Permission_Masterdata_Employees_View = 48;
        public const int Permission_Masterdata_Employees_CreateEdit = 49;
        public const int Permission_Masterdata_Employees_Delete = 50;


        /// <summary>
        /// Equipments section, 51 to 53, labelled "Ausstattungsmerkmale".
        /// </summary>
        public const int Permission_Masterdata_Equipments_View = 51;
        public const int Permission_Masterdata_Equipments_CreateEdit = 52;
        public const int Permission_Masterdata_Equipments_Delete = 53;


        /// <summary>
        /// Room categories, 54 to 56, labelled "Zimmerkategorien".
        /// </summary>
        public const int Permission_Masterdata_RoomCategories_View = 54;
        public const int Permission_Masterdata_RoomCategories_CreateEdit = 55;
        public const int Permission_Masterdata_RoomCategories_Delete = 56;


        /// <summary>
        /// Rooms, 57 to 59, labelled "Zimmer".
        /// </summary>
        public const int Permission_Masterdata_Rooms_View = 57;
        public const int Permission_Masterdata_Rooms_CreateEdit = 58;
        public const int Permission_Masterdata_Rooms_Delete = 59;


        /// <summary>
        /// Room status is the last section, and 62 is the highest master data number.
        /// PriceSystemPermissions continues at 63, so a new master data section cannot simply take
        /// 63 to 65.
        /// </summary>
        public const int Permission_Masterdata_Roomstatus_View = 60;
        public const int Permission_Masterdata_Roomstatus_CreateEdit = 61;
        public const int Permission_Masterdata_Roomstatus_Delete = 62;
        #endregion

        /// <summary>
        /// Holds 24 entries, one per constant, each with the module label "Stammdaten". The
        /// CreateEdit constants map to Permission.Edit, which the UserPermission constructor turns
        /// into Rank 2 (View 1, Delete 3). GlobalPermissions sorts this list by Rank with the
        /// stable OrderBy, so its output puts every view first: 39, 42, 45 … 60, then 40, 43 … 61,
        /// then 41, 44 … 62. The field is static and initialised once, and GlobalPermissions adds
        /// these same objects to its result.
        /// </summary>
        public static List<IUserPermission> MasterDataPermissionSet = new List<IUserPermission>()
            {
                new UserPermission(Permission_Masterdata_HotelInformation_View, "Stammdaten", "Hoteldaten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_HotelInformation_CreateEdit, "Stammdaten", "Hoteldaten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_HotelInformation_Delete, "Stammdaten", "Hoteldaten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_HotelDepartments_View, "Stammdaten", "Hotelabteilungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_HotelDepartments_CreateEdit, "Stammdaten", "Hotelabteilungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_HotelDepartments_Delete, "Stammdaten", "Hotelabteilungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_UserGroups_View, "Stammdaten", "Rollen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_UserGroups_CreateEdit, "Stammdaten", "Rollen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_UserGroups_Delete, "Stammdaten", "Rollen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_Employees_View, "Stammdaten", "Personaldaten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_Employees_CreateEdit, "Stammdaten", "Personaldaten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_Employees_Delete, "Stammdaten", "Personaldaten", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_Equipments_View, "Stammdaten", "Ausstattungsmerkmale", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_Equipments_CreateEdit, "Stammdaten", "Ausstattungsmerkmale", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_Equipments_Delete, "Stammdaten", "Ausstattungsmerkmale", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_RoomCategories_View, "Stammdaten", "Zimmerkategorien", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_RoomCategories_CreateEdit, "Stammdaten", "Zimmerkategorien", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_RoomCategories_Delete, "Stammdaten", "Zimmerkategorien", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_Rooms_View, "Stammdaten", "Zimmer", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_Rooms_CreateEdit, "Stammdaten", "Zimmer", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_Rooms_Delete, "Stammdaten", "Zimmer", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

                new UserPermission(Permission_Masterdata_Roomstatus_View, "Stammdaten", "Zimmerstatus", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Masterdata_Roomstatus_CreateEdit, "Stammdaten", "Zimmerstatus", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Masterdata_Roomstatus_Delete, "Stammdaten", "Zimmerstatus", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),

            };



    }
}
