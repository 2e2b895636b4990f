/*
 * Who receives a dispatch: orderer, main guest, all companions, or all of them.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
public enum Recipient
{
    [Description("Besteller")]
    Orderer,

    [Description("Hauptgast")]
    Guest,

    [Description("Alle Begleiter")]
    Companion,

    [Description("Alle")]
    All
}
