/*
 * Out-of-order scope; Room is implicitly 0, so no member has the value 1.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.OutOfOrder;
public enum OutOfOrderType
{
    [Description("Zimmer")]
    Room,

    [Description("Etage")]
    Floor = 2,
    [Description("Haus")]
    House = 3,
}
