/*
 * Dispatch media; UseForSettings marks Email and SMS true and Printed false.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum CommunicationMedia
{
    [Description("E-Mail")]
    [UseForSettings(true)]
    Email,

    [Description("Gedruckt")]
    [UseForSettings(false)]
    Printed,

    [Description("SMS")]
    [UseForSettings(true)]
    SMS
}
