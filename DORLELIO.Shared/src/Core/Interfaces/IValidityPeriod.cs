/*
 * Gives an implementing type a pair of settable DateTime bounds, ValidFrom and ValidTo.
 */
namespace DORLELIO.Shared.Core.Interfaces;

public interface IValidityPeriod
{
    public DateTime ValidFrom { get; set; }
    public DateTime ValidTo { get; set; }
}
