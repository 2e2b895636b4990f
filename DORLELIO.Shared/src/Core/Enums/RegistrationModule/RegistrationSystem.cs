/*
 * Supported guest registration systems. Each member's Description can differ from its name in
 * casing or wording. Values are implicit from 0, so inserting a member renumbers every member
 * after it.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.RegistrationModule;

public enum RegistrationSystem
{
    [Description("Allgäu Walser Pass")]
    AllgaeuWalserPass,

    [Description("Alturos")]
    Alturos,

    [Description("AVS jMeldeschein")]
    AVS,

    [Description("Bayerwaldmedia")]
    Bayerwaldmedia,

    [Description("cardXperts")]
    Cardxperts,

    [Description("feratel")]
    Feratel,

    [Description("Unisys")]
    Unisys,

    [Description("WinTop")]
    Wintop
}
