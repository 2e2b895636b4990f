/*
 * Registers the registration proxy in the dependency-injection container, so that
 * IRegistrationProxy resolves to RegistrationProxy.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.RegistrationModule.Interfaces;
using DORLELIO.Shared.RegistrationModule.Proxies;

namespace DORLELIO.Shared.RegistrationModule.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddRegistrationProxies(this IServiceCollection services)
    {
        // Scoped lifetime creates one RegistrationProxy per service scope, which everything
        // resolved in that scope shares.
        services.AddScoped<IRegistrationProxy, RegistrationProxy>();
        return services;
    }
}
