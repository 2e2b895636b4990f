/*
 * Registers the address module's contact and credit card proxies and the contact field service
 * with the dependency injection container, each as scoped, so one instance is shared within a
 * scope and each new scope gets a fresh one.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.AddressModule.Proxies.Contacts;
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.AddressModule.Proxies.CreditCards;
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.AddressModule.Services;


namespace DORLELIO.Shared.AddressModule.Extensions;
public static class IServiceCollectionExtensions
{
    public static IServiceCollection AddAddressProxies(this IServiceCollection services)
    {
        services.AddScoped<IContactFileProxy, ContactFileProxy>();
        services.AddScoped<IContactLookupProxy, ContactLookupProxy>();
        services.AddScoped<IContactProxy, ContactProxy>();
        services.AddScoped<IContactToContactCustomFieldProxy, ContactToContactCustomFieldProxy>();
        services.AddScoped<IContactFieldSettingProxy, ContactFieldSettingProxy>();
        services.AddScoped<ICreditCardProxy, CreditCardProxy>();
        services.AddScoped<IContactFieldService, ContactFieldsService>();

        // Returning the same collection lets callers chain further registrations onto it.
        return services;
    }
}
