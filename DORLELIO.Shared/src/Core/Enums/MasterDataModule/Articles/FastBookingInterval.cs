/*
 * Quick-booking charge unit, PerPerson or PerRoom, with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

public enum FastBookingInterval
{
    [Description("pro Person")]
    PerPerson,
    [Description("pro Stück")]
    PerRoom
}
