/*
 * Device kinds with German labels; Unknown comes first, so it is the default value 0.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.Devices
{
    public enum DeviceType
    {
        [Description("Unbekannt")]
        Unknown,
        [Description("Handy")]
        Smartphone,
        [Description("Tablet")]
        Tablet,
        [Description("Drucker")]
        Printer,
    }
}
