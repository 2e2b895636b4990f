/*
 * Maps path identifiers to the assemblies they need. For a navigation URI it lazily loads the
 * assemblies of every identifier the URI contains, and it keeps a running list of all assemblies
 * loaded so far.
 */
using Microsoft.AspNetCore.Components.WebAssembly.Services;

using Microsoft.Extensions.DependencyInjection;

using DORLELIO.Blazor.Shared.Interfaces;

using System.Reflection;

namespace DORLELIO.Blazor.Shared.Services {
    public class ModuleLazyLoader : IModuleLazyLoader {
        private readonly LazyAssemblyLoader assemblyLoader;
        private readonly IServiceCollection services;

        // All assemblies already loaded
        private readonly List<Assembly> loadedAssemblies = [];

        // Module-Keys with their needed assemblies
        private readonly Dictionary<string, string[]> moduleDependencies = [];

        public ModuleLazyLoader(LazyAssemblyLoader assemblyLoader, IServiceCollection services) {
            this.assemblyLoader = assemblyLoader;
            this.services = services;
        }

        public void AddAssemblyReferences(string[] identifiersInPath, string[] assembliesToLoad) {
            foreach (var identifier in identifiersInPath) {
                // Each identifier shares the same array; Dictionary.Add throws if an identifier is
                // registered twice.
                moduleDependencies.Add(identifier, assembliesToLoad);
            }
        }

        public async Task<IEnumerable<Assembly>> LoadAssemblies(string uri) {
            try {
                var moduleDependiciesKeyList = moduleDependencies.Keys.ToList();
                foreach (var moduleKey in moduleDependiciesKeyList) {
                    // Matching is a case-insensitive substring test, so one URI can match several
                    // keys, for example both "admin" and "administration" in
                    // "/administration/users".
                    if (uri.Contains(moduleKey, StringComparison.OrdinalIgnoreCase)) {
                        var assemblies = await assemblyLoader.LoadAssembliesAsync(moduleDependencies[moduleKey]);
                        loadedAssemblies.AddRange(assemblies);
                    }
                }
                // The result covers every load so far, not only this URI, with repeats removed by
                // Distinct.
                return loadedAssemblies.Distinct();
            }
            catch (Exception e) {
                throw e;
            }
        }
    }
}
