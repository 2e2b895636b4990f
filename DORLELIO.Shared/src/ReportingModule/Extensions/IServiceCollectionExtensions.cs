/*
 * Registers the reporting proxies against their interfaces so consumers get them through
 * dependency injection. All six use scoped lifetime, so one instance serves each scope.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.ReportingModule.Interfaces;
using DORLELIO.Shared.ReportingModule.Interfaces.Preferences;
using DORLELIO.Shared.ReportingModule.Interfaces.Summaries;
using DORLELIO.Shared.ReportingModule.Proxies;
using DORLELIO.Shared.ReportingModule.Proxies.Preferences;
using DORLELIO.Shared.ReportingModule.Proxies.Summaries;

namespace DORLELIO.Shared.ReportingModule.Extensions
{
    using IServiceCollection = Microsoft.Extensions.DependencyInjection.IServiceCollection;

    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// Call this once while configuring services. It returns the same collection so calls can
        /// be chained.
        /// </summary>
        public static IServiceCollection AddReportingProxies(this IServiceCollection services)
        {
            services.AddScoped<IIndicatorProxy, IndicatorProxy>();
            services.AddScoped<ICategoryProxy, CategoryProxy>();
            services.AddScoped<IDispatchProxy, DispatchProxy>();
            services.AddScoped<IPreferenceProxy, PreferenceProxy>();
            services.AddScoped<ISummaryProxy, SummaryProxy>();

            // The report generator is registered the same way as the five preference and summary
            // proxies.
            services.AddScoped<IReportGeneratorProxy, ReportGeneratorProxy>();

            return services;
        }
    }
}
