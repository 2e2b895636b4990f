/*
 * Placeholder source; Communication is labelled as address fields, Reservation as reservation
 * fields.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;

public enum PlaceholderType
{
    [Description("Adressfelder")]
    Communication,
    [Description("Reservierungsfelder")]
    Reservation
}
