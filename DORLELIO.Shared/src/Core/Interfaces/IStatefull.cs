/*
 * Generic contract for an enum-valued status, with a getter, a setter and a change event.
 */
namespace DORLELIO.Shared.Core.Interfaces;

public interface IStatefull<T> where T : Enum
{
    T GetCurrentStatus();
    void SetStatus(T newStatus);
    event EventHandler<T> StatusChanged;
}
