/*
 * Registers the channel manager proxy against its interface with scoped lifetime and returns the
 * collection so that the call can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.ChannelmanagerModule.Interfaces;
using DORLELIO.Shared.ChannelmanagerModule.Proxies;

namespace DORLELIO.Shared.ChannelmanagerModule.Extensions;

/// <summary>
/// IServiceCollectionExtensions
/// </summary>
public static class IServiceCollectionExtensions
{
    /// <summary>
    /// AddChannelmanagerProxies
    /// </summary>
    public static IServiceCollection AddChannelmanagerProxies(this IServiceCollection services)
    {
        // Every resolve within one DI scope gets the same proxy instance.
        services.AddScoped<IChannelmanagerProxy, ChannelmanagerProxy>();
        return services;
    }
}
