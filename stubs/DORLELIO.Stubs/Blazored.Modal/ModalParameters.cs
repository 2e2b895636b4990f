// Stand-in for Blazored.Modal's ModalParameters (not served by any registry here): the named
// parameter values the shown component receives, in the order they were added.
using System.Collections;

namespace Blazored.Modal;

public class ModalParameters : IEnumerable<KeyValuePair<string, object>>
{
    private readonly Dictionary<string, object> parameters = new();

    /// <summary>Adding a name twice keeps the last value.</summary>
    public void Add(string parameterName, object value)
    {
        parameters[parameterName] = value;
    }

    public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => parameters.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
