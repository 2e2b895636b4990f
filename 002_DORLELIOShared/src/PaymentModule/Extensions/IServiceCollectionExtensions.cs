using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.MessageModule.Interfaces;
using DORLELIO.Shared.MessageModule.Proxies;

namespace DORLELIO.Shared.PaymentModule.Extensions
{
    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the message proxy as scoped.
        /// </summary>
        public static IServiceCollection AddMessageProxies(this IServiceCollection services)
        {
            services.AddScoped<IMessageProxy, MessageProxy>();
            return services;
        }
    }
}
