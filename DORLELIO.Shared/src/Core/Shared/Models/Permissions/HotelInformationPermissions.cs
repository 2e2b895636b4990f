/*
 * Defines numeric IDs for five hotel information areas: introduction texts, conditional fields,
 * highlights, A-Z groups and hotel A-Z. It also builds one static list that pairs each ID with the
 * German module label "HotelInformationen", a German area label and a Permission level. The list
 * is a plain static field built when the class is first used, so callers read these values without
 * creating an instance.
 */
using DORLELIO.Shared.Core.Models.Permissions;
using DORLELIO.Shared.Core.Shared.Enums.Shared;

namespace DORLELIO.Shared.Core.Shared.Models.Permissions
{
    public class HotelInformationPermissions
    {
        /// <summary>
        /// Each area takes three consecutive IDs in View, CreateEdit, Delete order. For example,
        /// hotel highlights start at 235 + 2 × 3 = 241, then 242 and 243. The full range is 235 to
        /// 249, below the 256 to 261 block in AutomaticItemBookingPermissions.
        /// </summary>
        public const int Permission_HotelInformation_IntroductionTexts_View = 235;
        public const int Permission_HotelInformation_IntroductionTexts_CreateEdit = 236;
        public const int Permission_HotelInformation_IntroductionTexts_Delete = 237;
        public const int Permission_HotelInformation_ConditionalFields_View = 238;
        public const int Permission_HotelInformation_ConditionalFields_CreateEdit = 239;
        public const int Permission_HotelInformation_ConditionalFields_Delete = 240;
        public const int Permission_HotelInformation_HotelHighlights_View = 241;
        public const int Permission_HotelInformation_HotelHighlights_CreateEdit = 242;
        public const int Permission_HotelInformation_HotelHighlights_Delete = 243;
        public const int Permission_HotelInformation_AZGroups_View = 244;
        public const int Permission_HotelInformation_AZGroups_CreateEdit = 245;
        public const int Permission_HotelInformation_AZGroups_Delete = 246;
        /// <summary>
        /// Hotel A-Z is the last area, so its Delete ID, 249, is the highest in this set.
        /// </summary>
        public const int Permission_HotelInformation_HotelAZ_View = 247;
        public const int Permission_HotelInformation_HotelAZ_CreateEdit = 248;
        public const int Permission_HotelInformation_HotelAZ_Delete = 249;

        /// <summary>
        /// The fifteen entries list the areas in reverse, each from Delete down to View, so the
        /// list runs from 249 down to 235. Every CreateEdit ID maps to Permission.Edit. Area labels
        /// are German display texts, not derived from the constant names.
        /// </summary>
        public static List<IUserPermission> HotelInformationPermissionSet = new List<IUserPermission>
        {
            new UserPermission(Permission_HotelInformation_HotelAZ_Delete,"HotelInformationen","Hotel A-Z",Permission.Delete),
            new UserPermission(Permission_HotelInformation_HotelAZ_CreateEdit,"HotelInformationen","Hotel A-Z",Permission.Edit),
            new UserPermission(Permission_HotelInformation_HotelAZ_View,"HotelInformationen","Hotel A-Z",Permission.View),
            new UserPermission(Permission_HotelInformation_AZGroups_Delete,"HotelInformationen","A-Z Gruppen",Permission.Delete),
            new UserPermission(Permission_HotelInformation_AZGroups_CreateEdit,"HotelInformationen","A-Z Gruppen",Permission.Edit),
            new UserPermission(Permission_HotelInformation_AZGroups_View,"HotelInformationen","A-Z Gruppen",Permission.View),
            new UserPermission(Permission_HotelInformation_HotelHighlights_Delete,"HotelInformationen","Hotel Highlights",Permission.Delete),
            new UserPermission(Permission_HotelInformation_HotelHighlights_CreateEdit,"HotelInformationen","Hotel Highlights",Permission.Edit),
            new UserPermission(Permission_HotelInformation_HotelHighlights_View,"HotelInformationen","Hotel Highlights",Permission.View),
            new UserPermission(Permission_HotelInformation_ConditionalFields_Delete,"HotelInformationen","Bedingungsfelder",Permission.Delete),
            new UserPermission(Permission_HotelInformation_ConditionalFields_CreateEdit,"HotelInformationen","Bedingungsfelder",Permission.Edit),
            new UserPermission(Permission_HotelInformation_ConditionalFields_View,"HotelInformationen","Bedingungsfelder",Permission.View),
            new UserPermission(Permission_HotelInformation_IntroductionTexts_Delete,"HotelInformationen","Einleitungstexte",Permission.Delete),
            new UserPermission(Permission_HotelInformation_IntroductionTexts_CreateEdit,"HotelInformationen","Einleitungstexte",Permission.Edit),
            new UserPermission(Permission_HotelInformation_IntroductionTexts_View,"HotelInformationen","Einleitungstexte",Permission.View)
        };
    }
}
