using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces;

/// <summary>
/// Loads assemblies lazily according to path parts of the address.
/// </summary>
public interface IModuleLazyLoader
{
    /// <summary>
    /// Links path parts to the assemblies that are loaded when the address contains them.
    /// </summary>
    void AddAssemblyReferences(string[] identifierInPath, string[] assembliesToLoad);

    /// <summary>
    /// lazy load assemblies from app's current AppDomain
    /// </summary>
    /// <param name="uri">the app's currently accessed uri</param>
    Task<IEnumerable<Assembly>> LoadAssemblies(string uri);
}
