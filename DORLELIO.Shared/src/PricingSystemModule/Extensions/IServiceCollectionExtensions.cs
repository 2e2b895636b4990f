/*
 * Registers the pricing-system proxies with the container, each as scoped against its interface:
 * assignments, rate templates, price lists with their generation and calculation, packages and
 * package groups, company prices and daily prices. The collection is returned for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.PricingSystemModule.Interfaces.CompanyPrices;
using DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s;
using DORLELIO.Shared.PricingSystemModule.Interfaces.Packages;
using DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists;
using DORLELIO.Shared.PricingSystemModule.Interfaces.RateTemplates;
using DORLELIO.Shared.PricingSystemModule.Proxies.CompanyPrices;
using DORLELIO.Shared.PricingSystemModule.Proxies.DailyPricesV2s;
using DORLELIO.Shared.PricingSystemModule.Proxies.Packages;
using DORLELIO.Shared.PricingSystemModule.Proxies.PriceLists;
using DORLELIO.Shared.PricingSystemModule.Proxies.RateTemplates;

namespace DORLELIO.Shared.PricingSystemModule.Extensions;


public static class IServiceCollectionExtensions
{
    /// <summary>
    /// Each call adds a new descriptor for every interface, so calling it twice gives duplicates,
    /// and a single-service resolve then returns the last one added.
    /// </summary>
    public static IServiceCollection AddPricingSystemProxies(this IServiceCollection services)
    {
        services.AddScoped<IRestrictionAssingmentV2Proxy, RestrictionAssingmentV2Proxy>();
        services.AddScoped<IPriceListAssingmentV2Proxy, PriceListAssingmentV2Proxy>();
        services.AddScoped<IRateTemplateProxy, RateTemplateProxy>();
        services.AddScoped<IPriceListProxy, PriceListProxy>();
        services.AddScoped<IPriceListGenerationProxy, PriceListGenerationProxy>();
        services.AddScoped<IPriceListCalculationProxy, PriceListCalculationProxy>();
        services.AddScoped<IPackageGroupProxy, PackageGroupProxy>();
        services.AddScoped<IPackageProxy, PackageProxy>();
        services.AddScoped<ICompanyPriceProxy, CompanyPriceProxy>();
        services.AddScoped<IDailyPricesV2sProxy, DailyPricesV2sProxy>();
        // A new pricing proxy needs its own line here, because an interface with no registration
        // fails when the container tries to resolve it.
        services.AddScoped<IDailyPricesAssingmentV2Proxy, DailyPricesAssingmentV2Proxy>();

        return services;
    }
}
