using DORLELIO.Shared.Core.Models.Permissions;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Interfaces
{
    /// <summary>
    /// Converts between permission lists and a security descriptor string.
    /// </summary>
    public interface IPermissionsConverterService
    {
        /// <summary>
        /// Converts the specified list of <see cref="IUserPermission"/> to an string representation
        /// </summary>
        /// <param name="myPermissions"></param>
        /// <returns></returns>
        string ConvertPermissionsInSecurityDescriptor(List<IUserPermission> myPermissions);

        /// <summary>
        /// Converts the given <see cref="string"/>  representing a security descriptor to a list of <see cref="IUserPermission"/>.
        /// </summary>
        /// <param name="myHexString"></param>
        /// <returns></returns>
        List<IUserPermission> ConvertSecurityDescriptorInPermissions(string myHexString);

        /// <summary>
        /// Turns a string of binary digits into its hex form.
        /// </summary>
        string BinaryStringToHex(string binaryString);

        /// <summary>
        /// Get two section of permissions in one tuple. The first item is the permission for the section itself.
        /// The rest of the permission is the list of for all sub section.
        /// </summary>
        /// <param name="permission"></param>
        /// <param name="currentPermissions"></param>
        /// <param name="remove"></param>
        /// <returns></returns>
        Tuple<IUserPermission, List<IUserPermission>> GetSectionPermission(IUserPermission permission, List<IUserPermission> currentPermissions, bool remove = false);
    }
}
