// Stand-in for the maker's utility library Galbelix.Utils (not held here, no registry serves it):
// the conditional action on a value that InvoiceItemsDropdownEntry uses.
namespace Galbelix.Utils;

public static class ObjectExtensions
{
    /// <summary>Runs the action on the value when the condition holds for it.</summary>
    public static void If<T>(this T value, Func<T, bool> condition, Action<T> action)
    {
        if (condition(value))
        {
            action(value);
        }
    }
}
