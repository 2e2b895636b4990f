/*
 * Describes one user permission entry: the module, the section and a Permission value, plus an
 * index, a rank and an integer section-level permission.
 */
using DORLELIO.Shared.Core.Shared.Enums.Shared;

namespace DORLELIO.Shared.Core.Models.Permissions;

public interface IUserPermission
{
    int Index { get; set; }
    string Modul { get; set; }
    string Section { get; set; }
    Permission Permission { get; set; }
    int Rank { get; set; }
    int SectionPermission { get; set; }
}
