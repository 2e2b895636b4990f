/*
 * Defines the three general settings rights, 36 to 38, and lists them under the labels
 * "Einstellungen" and "Grundeinstellungen" for UserPermission.GlobalPermissions, which appends
 * them right after the finance rights.
 */
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Models.Permissions
{
    public class SettingsPermissions
    {
        #region Einstellungen

        public const int Permission_Settings_GeneralSettings_View = 36;

        public const int Permission_Settings_GeneralSettings_CreateEdit = 37;

        public const int Permission_Settings_GeneralSettings_Delete = 38;

        #endregion

        /// <summary>
        /// The entries are already in View, Edit, Delete order, so GlobalPermissions' sort by Rank
        /// returns 36, 37, 38 unchanged.
        /// </summary>
        public static List<IUserPermission> SettingsPermissionSet = new List<IUserPermission>()
            {
                new UserPermission(Permission_Settings_GeneralSettings_View, "Einstellungen", "Grundeinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.View),
                new UserPermission(Permission_Settings_GeneralSettings_CreateEdit, "Einstellungen", "Grundeinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Edit),
                new UserPermission(Permission_Settings_GeneralSettings_Delete, "Einstellungen", "Grundeinstellungen", DORLELIO.Shared.Core.Shared.Enums.Shared.Permission.Delete),
            };
    }
}
