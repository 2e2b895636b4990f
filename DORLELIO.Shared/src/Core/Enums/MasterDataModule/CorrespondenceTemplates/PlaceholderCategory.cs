/*
 * Groups template placeholders into address, communication and finance data, with German labels.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;

public enum PlaceholderCategory
{
    [Description("Adressen")]
    Address,
    [Description("Kommunikationsdaten")]
    Communication,
    [Description("Finanzdaten")]
    Finance
}
