/*
 * Message channel of a correspondence template, one of three, with labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;

public enum DocumentType
{
    [Description("Email")]
    Email,
    [Description("WhatsApp")]
    WhatsApp,
    [Description("SMS")]
    SMS
}
