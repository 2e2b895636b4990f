/*
 * Registers shared services with the dependency injection container in two groups: validation
 * helpers, and the general shared units, proxies and providers. Each method adds registrations to
 * the given collection and returns it so startup calls can be chained; nothing is resolved here.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.AdministrationModule.Interfaces.RemoteLogger;
using DORLELIO.Shared.Core.AdministrationModule.Proxies.RemoteLogger;
using DORLELIO.Shared.Core.Interfaces.Gateway;
using DORLELIO.Shared.Core.Interfaces.Validation;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Modules.Accounting.Interfaces;
using DORLELIO.Shared.Core.Modules.Accounting.Services;
using DORLELIO.Shared.Core.Proxies;
using DORLELIO.Shared.Core.Modules.ReservationSettings.Interfaces;
using DORLELIO.Shared.Core.Modules.ReservationSettings.Services;
using DORLELIO.Shared.Core.Services.Validation;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Modules.MasterData.Interfaces;
using DORLELIO.Shared.Core.Modules.MasterData.Services;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddSharedValidationServices(this IServiceCollection services)
        {
            // Transient: every resolution creates a new instance, so these services keep no state
            // between consumers.
            services.AddTransient<IListCompareValidationService, ListCompareValidationService>();
            services.AddTransient<IPermissionsConverterService, PermissionsConverterService>();

            return services;
        }

        public static IServiceCollection AddSharedServices(this IServiceCollection services)
        {
            services.AddTransient<IInvoiceItemsUnit, InvoiceItemsUnit>();
            services.AddTransient<IReservationSettingsUnit, ReservationSettingsUnit>();
            services.AddTransient<ISearchStringEncoderService, SearchStringEncoderService>();
            // Singletons: one CultureService and one ParserService serve all consumers for the
            // container's lifetime, so any state they hold is shared and they must not depend on
            // scoped services such as IGlobalDataService.
            services.AddSingleton<ICultureService, CultureService>();
            services.AddSingleton<IParserService, ParserService>();
            services.AddTransient<ICancellationPolicyServiceUnit, CancellationPolicyServiceUnit>();
            services.AddTransient<IHotelGatewayProxy, HotelGatewayProxy>();

            services.AddTransient<ILocalCarrierPrintProxy, LocalCarrierPrintProxy>();
            services.AddTransient<IGlobalDataProxy, GlobalDataProxy>();
            // Scoped: one GlobalDataService per scope, such as a web request, shared by everything
            // resolved in that scope.
            services.AddScoped<IGlobalDataService, GlobalDataService>();
            services.AddTransient<ISettingsProxy, SettingsProxy>();
            services.AddTransient<IDiagnosticsProxy, DiagnosticsProxy>();
            services.AddTransient<IRemoteLoggerProxy, RemoteLoggerProxy>();

            services.AddTransient<IDateTimeProvider, DateTimeProvider>();

            return services;
        }
    }
}
