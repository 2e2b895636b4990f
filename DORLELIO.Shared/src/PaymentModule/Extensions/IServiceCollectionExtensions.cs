/*
 * Registers the message and payment proxies with the dependency-injection container, each as
 * scoped. Each method returns the same collection, so registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.MessageModule.Interfaces;
using DORLELIO.Shared.MessageModule.Proxies;
using DORLELIO.Shared.PaymentModule.Interfaces;
using DORLELIO.Shared.PaymentModule.Proxies;

namespace DORLELIO.Shared.PaymentModule.Extensions
{
    public static class IServiceCollectionExtensions
    {
        public static IServiceCollection AddMessageProxies(this IServiceCollection services)
        {
            // Scoped lifetime gives one MessageProxy per scope, shared by everything resolved
            // within that scope.
            services.AddScoped<IMessageProxy, MessageProxy>();
            return services;
        }

        /// <summary>
        /// Registers the payment proxies as scoped.
        /// </summary>
        public static IServiceCollection AddPaymentProxies(this IServiceCollection services)
        {
            // Registering the internal PaymentRequestProxy here lets callers get it through its
            // interface without naming the class.
            services.AddScoped<IPaymentRequestProxy, PaymentRequestProxy>();
            services.AddScoped<IPaymentSettingsProxy, PaymentSettingsProxy>();
            services.AddScoped<IPaymentTerminalsProxy, PaymentTerminalsProxy>();
            return services;
        }
    }
}
