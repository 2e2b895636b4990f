/*
 * Registers the administration module's API proxies with the dependency injection container, so a
 * consumer that asks for one of the interfaces gets the matching proxy class. Each registration is
 * scoped: within one scope (one request in ASP.NET Core) every consumer shares a single proxy
 * instance, and a new scope gets new ones. The method returns the collection it was given, so
 * calls can be chained in startup code.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.AdministrationModule.Interfaces.Audits;
using DORLELIO.Shared.AdministrationModule.Interfaces.Banks;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings.IBE;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings.OfferManagerSettings;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClickProtocolElements;
using DORLELIO.Shared.AdministrationModule.Interfaces.ContactPersons;
using DORLELIO.Shared.AdministrationModule.Interfaces.DataSyncs;
using DORLELIO.Shared.AdministrationModule.Interfaces.Users;
using DORLELIO.Shared.AdministrationModule.Proxies.Audits;
using DORLELIO.Shared.AdministrationModule.Proxies.Banks;
using DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings;
using DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings.IBE;
using DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings.OfferManagerSettings;
using DORLELIO.Shared.AdministrationModule.Proxies.ClickProtocolElements;
using DORLELIO.Shared.AdministrationModule.Proxies.ContactPersons;
using DORLELIO.Shared.AdministrationModule.Proxies.DataSyncs;
using DORLELIO.Shared.AdministrationModule.Proxies.Users;

namespace DORLELIO.Shared.AdministrationModule.Extensions
{
    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// Call this during startup, before the service provider is built, because a provider that
        /// already exists does not see registrations added later. If an interface is registered
        /// again, resolving a single instance returns the last registration.
        /// </summary>
        public static IServiceCollection AddAdministrationProxies(this IServiceCollection services)
        {
            services.AddScoped<ITableSyncProxy, TableSyncProxy>();
            services.AddScoped<IUserGroupProxy, UserGroupProxy>();
            services.AddScoped<IUserProxy, UserProxy>();
            services.AddScoped<IAuditsProxy, AuditsProxy>();
            services.AddScoped<IBankInformationProxy, BankInformationProxy>();
            services.AddScoped<IContactPersonExternProxy, ContactPersonExternProxy>();
            services.AddScoped<IKioskSettingsProxy, KioskSettingsProxy>();
            services.AddScoped<IKioskSettingsArticleProxy, KioskSettingsArticleProxy>();
            services.AddScoped<IKioskSettingsPackageProxy, KioskSettingsPackageProxy>();
            services.AddScoped<IClickProtocolElementProxy, ClickProtocolElementProxy>();
            services.AddScoped<IGuestAccountSettingProxy, GuestAccountSettingProxy>();
            services.AddScoped<IIBESettingsProxy, IBESettingsProxy>();
            services.AddScoped<IOfferManagerSettingsProxy, OfferManagerSettingsProxy>();
            return services;
        }
    }
}
