/*
 * Validates a list whose elements are equatable and carry an id, returning a single bool.
 */
namespace DORLELIO.Shared.Core.Interfaces.Validation;
public interface IListCompareValidationService
{
    public bool ValidateList<T>(List<T> list) where T : IEquatable<T>, IId;
}
