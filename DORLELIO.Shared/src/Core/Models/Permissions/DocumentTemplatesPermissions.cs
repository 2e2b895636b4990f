/*
 * Gives the document template permissions their ids, 123 to 131, and lists them as UserPermission
 * entries under one group label, with a view, create-or-edit and delete id for each template area.
 */
namespace DORLELIO.Shared.Core.Models.Permissions;

public class DocumentTemplatesPermissions
{
    #region  > > > > > > > Dokumentenvorlagen

    /// <summary>
    /// Numbering continues in threes per area, in View, CreateEdit, Delete order: invoice templates
    /// take 123–125, correspondence templates 126–128 and confirmation templates 129–131.
    /// </summary>
    public const int Permission_DocumentTemplate_InvoiceTemplates_View = 123;
    public const int Permission_DocumentTemplate_InvoiceTemplates_CreateEdit = 124;
    public const int Permission_DocumentTemplate_InvoiceTemplates_Delete = 125;

    public const int Permission_DocumentTemplate_CorrespondenceTemplates_View = 126;
    public const int Permission_DocumentTemplate_CorrespondenceTemplates_CreateEdit = 127;
    public const int Permission_DocumentTemplate_CorrespondenceTemplates_Delete = 128;

    public const int Permission_DocumentTemplate_ConfirmationTemplates_View = 129;
    public const int Permission_DocumentTemplate_ConfirmationTemplates_CreateEdit = 130;
    public const int Permission_DocumentTemplate_ConfirmationTemplates_Delete = 131;

    /// <summary>
    /// Holds six entries, for the invoice and correspondence template ids 123–128, in ascending
    /// order. CreateEdit ids are registered as Permission.Edit.
    /// </summary>
    public static List<IUserPermission> DocumentTemplatesPermissionSet = new List<IUserPermission>
    {
        new UserPermission(Permission_DocumentTemplate_InvoiceTemplates_View, "Dokumentenvorlagen", "Rechnungsvorlagen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DocumentTemplate_InvoiceTemplates_CreateEdit, "Dokumentenvorlagen", "Rechnungsvorlagen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DocumentTemplate_InvoiceTemplates_Delete, "Dokumentenvorlagen", "Rechnungsvorlagen", Shared.Enums.Shared.Permission.Delete),
        new UserPermission(Permission_DocumentTemplate_CorrespondenceTemplates_View, "Dokumentenvorlagen", "Korrespondenzvorlagen", Shared.Enums.Shared.Permission.View),
        new UserPermission(Permission_DocumentTemplate_CorrespondenceTemplates_CreateEdit, "Dokumentenvorlagen", "Korrespondenzvorlagen", Shared.Enums.Shared.Permission.Edit),
        new UserPermission(Permission_DocumentTemplate_CorrespondenceTemplates_Delete, "Dokumentenvorlagen", "Korrespondenzvorlagen", Shared.Enums.Shared.Permission.Delete)
    };

    #endregion
}
