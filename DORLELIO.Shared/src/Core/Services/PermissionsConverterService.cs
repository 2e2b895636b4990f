/*
 * Translates between a list of user permissions and a compact hex string in which bit i is set
 * when the permission with Index i is granted. It also keeps a per-section View/Edit/Delete sum
 * (4/2/1) in SectionPermission on those permission objects. Encoding walks the indexes of
 * UserPermission.GlobalPermissions, packs the bits eight to a byte, most significant bit first,
 * and hex-encodes them; decoding reverses this and then computes the section sums.
 * GetSectionPermission updates a caller's current list when one permission is granted or revoked,
 * adding implied lower permissions or dropping dependent ones. The conversion methods log failures
 * through the injected logger and return empty results instead of throwing.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using Mapster;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Permissions;
using Enums = DORLELIO.Shared.Core.Shared.Enums;

namespace DORLELIO.Shared.Core.Services
{
    /// <summary>
    /// Holds no state besides the logger.
    /// </summary>
    public class PermissionsConverterService : IPermissionsConverterService
    {
        private readonly ILogger<PermissionsConverterService> logger;

        public PermissionsConverterService(ILogger<PermissionsConverterService> logger)
        {
            // Used only to record exceptions that the conversion helpers catch.
            this.logger = logger;
        }

        /// <summary>
        /// Convert the permissionslist in hex security descriptor string
        /// </summary>
        /// <param name="myPermissions"></param>
        /// <returns></returns>
        public string ConvertPermissionsInSecurityDescriptor(List<IUserPermission> myPermissions)
        {
            try
            {
                string binaryString = "";

                // The loop bound is the highest Index in GlobalPermissions, so the string has
                // max+1 characters in index order; a highest index of 9 gives 10 bits. An empty
                // global list makes Max throw, and the catch turns that into an empty string.
                for (int i = 0; i <= UserPermission.GlobalPermissions().Max(x => x.Index); i++)
                {
                    // Only Index is compared, so duplicate entries set the same bit once, and
                    // entries whose Index lies outside 0..max are dropped.
                    if (myPermissions.FirstOrDefault(x => x.Index == i) != null)
                    {
                        binaryString += "1";
                    }
                    else
                    {
                        binaryString += "0";
                    }
                }

                // Pads to a whole number of bytes because BinaryStringToByteArray drops a partial
                // final byte. Tracing indexes 0 and 2 with maximum 9: 1010000000 becomes
                // 1010000000000000, the bytes A0 00, and the result A000.
                while (binaryString.Length % 8 != 0)
                {
                    binaryString += "0";
                }

                return BinaryStringToHex(binaryString);
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, "ConvertPermissionsInSecurityDescriptor()");
            }

            // Reached only after an exception was logged.
            return string.Empty;
        }

        /// <summary>
        /// Convert the hex security descriptor in a permissionslist
        /// </summary>
        /// <param name="myHexString"></param>
        /// <returns></returns>
        public List<IUserPermission> ConvertSecurityDescriptorInPermissions(string myHexString)
        {
            var globalPermissions = UserPermission.GlobalPermissions();
            List<IUserPermission> rightList = new List<IUserPermission>();

            try
            {
                // Null or empty input yields an empty list without logging.
                if (!string.IsNullOrEmpty(myHexString))
                {
                    // Each hex digit, in either case, expands to four bits with leading zeros, so
                    // A0 becomes 10100000 and bit positions line up with the encoder's indexes. A
                    // non-hex character throws here, before any permission is added, so the result
                    // is empty.
                    var rights = string.Join(string.Empty,
                                            myHexString.Select(c =>
                                                Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')
                                            )
                                   );

                    // Bits past the highest global Index, including the encoder's padding, find no
                    // match and are skipped.
                    for (int i = 0; i < rights.Length; i++)
                    {
                        if (rights[i] == '1')
                        {
                            var permission = globalPermissions.FirstOrDefault(x => x.Index == i);

                            if (permission != null)
                            {
                                // Entries are added as returned by GlobalPermissions, not as
                                // adapted copies as in GetSectionPermission, and
                                // CreateSectionPermissions then writes SectionPermission on them.
                                rightList.Add(permission);
                            }
                        }
                    }

                    //Add total of each section
                    CreateSectionPermissions(rightList);
                }
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, "ConvertSecurityDescriptorInPermissions()");
            }

            return rightList;
        }

        #region Private Methods

        /// <summary>
        /// Sum up the section permissions
        /// </summary>
        /// <param name="myPermissions"></param>
        private void CreateSectionPermissions(List<IUserPermission> myPermissions)
        {
            // Groups the entries by Modul, then Section, so each section's weights can be summed
            // separately.
            var permissions = new Dictionary<string, Dictionary<string, List<IUserPermission>>>();
            //Create section dictionary
            foreach (var item in myPermissions)
            {
                if (!permissions.ContainsKey(item.Modul))
                {
                    permissions.Add(item.Modul, new Dictionary<string, List<IUserPermission>>());
                }

                if (!permissions[item.Modul].ContainsKey(item.Section))
                {
                    permissions[item.Modul].Add(item.Section, new List<IUserPermission>());
                }

                permissions[item.Modul][item.Section].Add(item);
            }

            //Set section permission in permission
            foreach (var permission in permissions)
            {
                foreach (var section in permission.Value)
                {
                    int secPermission = 0;
                    // Folds the weights of every entry in the section into one sum.
                    foreach (var f in section.Value)
                    {
                        secPermission = CalcSectionPermission(secPermission, f);
                    }

                    // Only the first entry of the section receives the total; the other entries
                    // keep their previous SectionPermission. For example, View and Delete in one
                    // section give 4 + 1 = 5, stored on whichever of them comes first.
                    IUserPermission? p = myPermissions.FirstOrDefault(
                        x => x.Modul == permission.Key && x.Section == section.Key);

                    if (p != null)
                    {
                        p.SectionPermission = secPermission;
                    }
                }
            }
        }

        /// <summary>
        /// Calc the new section permission
        /// </summary>
        /// <param name="sectionPermission"></param>
        /// <param name="permission"></param>
        /// <param name="remove"></param>
        /// <returns></returns>
        private int CalcSectionPermission(int sectionPermission, IUserPermission permission, bool remove = false)
        {
            // The weights View 4, Edit 2 and Delete 1 form a three-bit mask, so 7 means all three;
            // any other Permission value leaves the sum unchanged.
            if (!remove)
            {
                if (permission.Permission == Enums::Shared.Permission.View)
                {
                    sectionPermission += 4;
                }

                if (permission.Permission == Enums::Shared.Permission.Edit)
                {
                    sectionPermission += 2;
                }

                if (permission.Permission == Enums::Shared.Permission.Delete)
                {
                    sectionPermission += 1;
                }
            }
            else
            {
                if (permission.Permission == Enums::Shared.Permission.View)
                {
                    sectionPermission -= 4;
                }

                if (permission.Permission == Enums::Shared.Permission.Edit)
                {
                    sectionPermission -= 2;
                }

                if (permission.Permission == Enums::Shared.Permission.Delete)
                {
                    sectionPermission -= 1;
                }

                // Subtraction is not checked against what was added, so the result is clamped at
                // zero; removing Delete from 0 gives 0 rather than -1.
                if (sectionPermission < 0)
                {
                    sectionPermission = 0;
                }
            }

            return sectionPermission;
        }

        /// <summary>
        /// Get the global section permission
        /// </summary>
        /// <param name="permission"></param>
        /// <param name="currentPermissions"></param>
        /// <param name="remove"></param>
        /// <returns></returns>
        public Tuple<IUserPermission, List<IUserPermission>> GetSectionPermission(IUserPermission permission, List<IUserPermission> currentPermissions, bool remove = false)
        {
            var globalPermissions = UserPermission.GlobalPermissions();
            int sectionPermission = 0;
            // A separate list holding the same objects as currentPermissions for this section.
            // Adding to it does not change currentPermissions, which is why each implied
            // permission is also added there below.
            var sectionPermissions = currentPermissions.Where(x => x.Modul == permission.Modul && x.Section == permission.Section).ToList();

            // Adapt yields an IUserPermission mapped from the global Edit entry of this section,
            // or null when the section has none.
            var sectionEditPermission = globalPermissions.FirstOrDefault(x =>
                x.Modul == permission.Modul && x.Section == permission.Section && x.Permission == Enums::Shared.Permission.Edit)?.Adapt<IUserPermission>();
            if (!remove)
            {
                var viewPermission = globalPermissions.FirstOrDefault(x =>
                x.Modul == permission.Modul && x.Section == permission.Section && x.Permission == Enums::Shared.Permission.View)?.Adapt<IUserPermission>();

                // Granting Delete also grants View and Edit of the section. The running sum goes
                // to 4 and then 6, each step is written to the implied entry and to the section's
                // existing entries, and both implied entries are appended to currentPermissions.
                if (permission.Permission == Enums::Shared.Permission.Delete)
                {
                    if (viewPermission != null)
                    {
                        sectionPermission = CalcSectionPermission(sectionPermission, viewPermission, remove);
                        viewPermission.SectionPermission = sectionPermission;

                        //A view permisson does not exists
                        sectionPermissions.Add(viewPermission);
                        // Writing the running sum to the existing entries makes the base read near
                        // the end of the method include the implied grant.
                        sectionPermissions.ForEach(x => x.SectionPermission = sectionPermission);

                        currentPermissions.Add(viewPermission);
                    }

                    if (sectionEditPermission != null)
                    {
                        sectionPermission = CalcSectionPermission(sectionPermission, sectionEditPermission, remove);
                        sectionEditPermission.SectionPermission = sectionPermission;

                        //A edit permisson does not exists
                        sectionPermissions.Add(sectionEditPermission);
                        sectionPermissions.ForEach(x => x.SectionPermission = sectionPermission);

                        currentPermissions.Add(sectionEditPermission);
                    }
                }

                // Granting Edit implies View, so the section sum becomes 4 before Edit's own
                // weight is added below.
                if (permission.Permission == Enums::Shared.Permission.Edit && viewPermission != null)
                {
                    sectionPermission = CalcSectionPermission(sectionPermission, viewPermission, remove);
                    viewPermission.SectionPermission = sectionPermission;

                    //A view permisson does not exists
                    sectionPermissions.Add(viewPermission);
                    sectionPermissions.ForEach(x => x.SectionPermission = sectionPermission);

                    currentPermissions.Add(viewPermission);
                }
            }
            else
            {
                //remove the permissions
                if (permission.Permission == Enums::Shared.Permission.View)
                {
                    //remove all
                    foreach (var pe in sectionPermissions)
                    {
                        // Revoking View drops every entry of the section from currentPermissions,
                        // and the method returns without changing permission.SectionPermission.
                        currentPermissions.Remove(pe);
                    }

                    return new Tuple<IUserPermission, List<IUserPermission>>(permission, currentPermissions);
                }

                if (permission.Permission == Enums::Shared.Permission.Edit)
                {
                    // Revoking Edit also revokes the section's first Delete entry and resets the
                    // section to View only (4). The Edit entry itself stays in currentPermissions.
                    var p = currentPermissions.FirstOrDefault(x =>
                    x.Modul == permission.Modul && x.Section == permission.Section && x.Permission == Enums::Shared.Permission.Delete);

                    sectionPermission = 4;
                    sectionPermissions.ForEach(x => x.SectionPermission = sectionPermission);

                    if (p != null)
                    {
                        currentPermissions.Remove(p);
                    }

                    return new Tuple<IUserPermission, List<IUserPermission>>(permission, currentPermissions);
                }
            }

            // Reached when granting, or when revoking Delete or any other value. The first section
            // entry in currentPermissions supplies the base sum, already updated by the branches
            // above. Granting Edit with View implied gives base 4, then 4 + 2 = 6; revoking Delete
            // from 7 gives 6.
            var currentSectionPermission = currentPermissions.FirstOrDefault(x => x.Modul == permission.Modul && x.Section == permission.Section);
            if (currentSectionPermission != null)
            {
                sectionPermission = currentSectionPermission.SectionPermission;
            }

            var newSectionPermission = CalcSectionPermission(sectionPermission, permission, remove);
            // permission gets the new sum but is not added to currentPermissions here; each
            // section entry already in the list is set to the same value.
            permission.SectionPermission = newSectionPermission;
            currentPermissions.ForEach(x =>
            {
                if (x.Modul == permission.Modul && x.Section == permission.Section)
                {
                    x.SectionPermission = newSectionPermission;
                }
            });

            return new Tuple<IUserPermission, List<IUserPermission>>(permission, currentPermissions);
        }

        #endregion Private Methods

        #region Helpers

        /// <summary>
        /// Convert the permission string
        /// </summary>
        /// <param name="bitString"></param>
        /// <returns></returns>
        public byte[] BinaryStringToByteArray(string bitString)
        {
            try
            {
                // Integer division drops up to seven trailing bits, so callers pad first; any
                // character other than '1' counts as zero.
                byte[] result = new byte[bitString.Length / 8];

                for (int i = 0; i < result.Length; i++)
                {
                    for (int bit = 0; bit <= 7; bit++)
                    {
                        // Most significant bit first: the first character of each group lands in
                        // 0x80, so 00000101 yields 5.
                        result[i] |= (byte)((bitString[i * 8 + bit] == '1' ? 1 : 0) << (7 - bit));
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, "BinaryStringToByteArray()");
            }

            // Reached after an exception, for example when bitString is null.
            return new byte[] { };
        }

        /// <summary>
        /// Convert the permission string
        /// </summary>
        /// <param name="binaryString"></param>
        /// <returns></returns>
        public string BinaryStringToHex(string binaryString)
        {
            try
            {
                // Convert.ToHexString writes two uppercase digits per byte, and an empty array
                // gives an empty string.
                return Convert.ToHexString(this.BinaryStringToByteArray(binaryString));
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, "BinaryStringToHex()");
            }

            return string.Empty;
        }

        #endregion Helpers
    }
}
