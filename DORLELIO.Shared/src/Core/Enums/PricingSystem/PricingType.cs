/*
 * Charging basis; Per_person is zero, and Per_room is shown as "Pro Stück", per piece.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PricingType
{
    [Description("Pro Person")]
    Per_person = 0,

    [Description("Pro Stück")]
    Per_room = 1,
}
