/*
 * Registers the queue-run proxy for dependency injection as transient, so each resolution gets a
 * new instance. It returns the same collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.QueueModule.Interfaces.QueueRuns;
using DORLELIO.Shared.QueueModule.Proxies.QueueRuns;

namespace DORLELIO.Shared.QueueModule.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddQueueProxies(this IServiceCollection services)
    {
        services.AddTransient<IQueueRunProxy, QueueRunProxy>();

        return services;
    }
}
