/*
 * Tests the converter between lists of user rights and the hex string kept as a security
 * descriptor, and the rule for granting or removing one right within a section. Every right comes
 * from the global permission table by its index, so all cases work on the same fixed entries.
 * Converting a list and reading it back must give the same rights in index order.
 */
using DORLELIO.Shared.Core.Models.Permissions;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Tests.Support;
using Xunit;
using Permission = DORLELIO.Shared.Core.Shared.Enums.Shared.Permission;

namespace DORLELIO.Tests.Shared;

public class PermissionsTests
{
    private readonly PermissionsConverterService converter = (PermissionsConverterService)SharedServices.Get<IPermissionsConverterService>();

    /// <summary>
    /// Single throws when no entry or more than one entry has the index, so a wrong index makes the
    /// test fail at setup.
    /// </summary>
    private static IUserPermission Right(int index) => UserPermission.GlobalPermissions().Single(p => p.Index == index);

    [Fact]
    public void Rights_round_trip_through_the_security_descriptor()
    {
        var hex = converter.ConvertPermissionsInSecurityDescriptor(new List<IUserPermission>
        {
            Right(FrontOfficePermissions.Permission_FrontOffice_Reservation_View), Right(FrontOfficePermissions.Permission_FrontOffice_Reservation_Delete),
        });

        var rights = converter.ConvertSecurityDescriptorInPermissions(hex);

        Assert.StartsWith("14", hex);
        Assert.Equal(new[] { 3, 5 }, rights.Select(r => r.Index));
        Assert.Equal(5, rights[0].SectionPermission);
        var appointments = Right(FrontOfficePermissions.Permission_FrontOffice_Appointments_Delete);
        Assert.Equal(new[] { appointments }, converter.ConvertSecurityDescriptorInPermissions(converter.ConvertPermissionsInSecurityDescriptor(new List<IUserPermission> { appointments })));
        // A descriptor that cannot be read gives an empty list rather than an exception.
        Assert.Empty(converter.ConvertSecurityDescriptorInPermissions("1G"));
    }

    [Theory]
    [InlineData(Permission.Delete, false, 7, new[] { 3, 4 })]
    [InlineData(Permission.Edit, false, 6, new[] { 3 })]
    [InlineData(Permission.Edit, true, 4, new[] { 3, 4 })]
    [InlineData(Permission.View, true, 0, new int[0])]
    public void Granting_a_right_implies_the_lower_ones_and_removing_drops_the_higher(Permission permission, bool remove, int score, int[] remaining)
    {
        var current = remove ? new List<IUserPermission> { Right(3), Right(4), Right(5) } : new List<IUserPermission>();
        // Takes the right with the requested level from the same section and module as index 3, so
        // the cases differ only in level and direction. Granting Delete adds indexes 3 and 4 with
        // score 7. Removing Edit from 3, 4 and 5 leaves 3 and 4 with score 4.
        var right = UserPermission.GlobalPermissions().Single(p => p.Section == Right(3).Section && p.Modul == Right(3).Modul && p.Permission == permission);

        var (changed, list) = converter.GetSectionPermission(right, current, remove);

        Assert.Equal(remaining, list.Select(p => p.Index).Order());
        Assert.All(list, p => Assert.Equal(score, p.SectionPermission));
        if (!remove) Assert.Equal(score, changed.SectionPermission);
    }
}
