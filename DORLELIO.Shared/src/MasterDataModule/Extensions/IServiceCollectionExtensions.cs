/*
 * Registers the master data proxy interfaces with their implementations in a dependency injection
 * container. A consumer then asks for an interface and receives the paired class. Each of the 53
 * calls maps a distinct interface to one class, and all of them use the scoped lifetime. The
 * method only adds descriptors and resolves nothing, so the order of the calls does not affect
 * which class is returned. It must run before the service provider is built.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.MasterDataModule.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;
using DORLELIO.Shared.MasterDataModule.Interfaces.CancellationPolicies;
using DORLELIO.Shared.MasterDataModule.Interfaces.ChildLevels;
using DORLELIO.Shared.MasterDataModule.Interfaces.CorrespondenceTemplates;
using DORLELIO.Shared.MasterDataModule.Interfaces.Devices;
using DORLELIO.Shared.MasterDataModule.Interfaces.DispatchSettings;
using DORLELIO.Shared.MasterDataModule.Interfaces.Equipments;
using DORLELIO.Shared.MasterDataModule.Interfaces.ExpenditureArticles;
using DORLELIO.Shared.MasterDataModule.Interfaces.GeneralSettings;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelDepartments;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;
using DORLELIO.Shared.MasterDataModule.Interfaces.InvoiceTemplates;
using DORLELIO.Shared.MasterDataModule.Interfaces.MarketCodes;
using DORLELIO.Shared.MasterDataModule.Interfaces.Nations;
using DORLELIO.Shared.MasterDataModule.Interfaces.OutOfOrder;
using DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking;
using DORLELIO.Shared.MasterDataModule.Interfaces.ProductGroups;
using DORLELIO.Shared.MasterDataModule.Interfaces.RateAdjustments;
using DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings;
using DORLELIO.Shared.MasterDataModule.Interfaces.Restrictions;
using DORLELIO.Shared.MasterDataModule.Interfaces.RoomCategories;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;
using DORLELIO.Shared.MasterDataModule.Interfaces.Salutations;
using DORLELIO.Shared.MasterDataModule.Interfaces.Shareds;
using DORLELIO.Shared.MasterDataModule.Interfaces.SourceCodes;
using DORLELIO.Shared.MasterDataModule.Interfaces.TaxRates;
using DORLELIO.Shared.MasterDataModule.Proxies;
using DORLELIO.Shared.MasterDataModule.Proxies.Articles;
using DORLELIO.Shared.MasterDataModule.Proxies.CancellationPolicies;
using DORLELIO.Shared.MasterDataModule.Proxies.ChildLevels;
using DORLELIO.Shared.MasterDataModule.Proxies.CorrespondenceTemplates;
using DORLELIO.Shared.MasterDataModule.Proxies.Devices;
using DORLELIO.Shared.MasterDataModule.Proxies.DispatchSettings;
using DORLELIO.Shared.MasterDataModule.Proxies.Equipments;
using DORLELIO.Shared.MasterDataModule.Proxies.ExpenditureArticles;
using DORLELIO.Shared.MasterDataModule.Proxies.GeneralSettings;
using DORLELIO.Shared.MasterDataModule.Proxies.HotelDepartments;
using DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations;
using DORLELIO.Shared.MasterDataModule.Proxies.InvoiceTemplates;
using DORLELIO.Shared.MasterDataModule.Proxies.MarketCodes;
using DORLELIO.Shared.MasterDataModule.Proxies.Nations;
using DORLELIO.Shared.MasterDataModule.Proxies.OutOfOrder;
using DORLELIO.Shared.MasterDataModule.Proxies.Overbooking;
using DORLELIO.Shared.MasterDataModule.Proxies.ProductGroups;
using DORLELIO.Shared.MasterDataModule.Proxies.RateAdjustments;
using DORLELIO.Shared.MasterDataModule.Proxies.ReservationSettings;
using DORLELIO.Shared.MasterDataModule.Proxies.Restrictions;
using DORLELIO.Shared.MasterDataModule.Proxies.RoomCategories;
using DORLELIO.Shared.MasterDataModule.Proxies.Rooms;
using DORLELIO.Shared.MasterDataModule.Proxies.Salutations;
using DORLELIO.Shared.MasterDataModule.Proxies.Shareds;
using DORLELIO.Shared.MasterDataModule.Proxies.SourceCodes;
using DORLELIO.Shared.MasterDataModule.Proxies.TaxRates;

namespace DORLELIO.Shared.MasterDataModule.Extensions;

/// <summary>
/// Extension methods must sit in a static, non-generic class. The namespace has to be imported for
/// the method to appear on IServiceCollection.
/// </summary>
public static class IServiceCollectionExtensions
{
    /// <summary>
    /// AddScoped does not check for earlier registrations. Calling this method twice adds a second
    /// descriptor for every interface: resolving one service then returns the last one added, while
    /// resolving IEnumerable of that interface returns both.
    /// </summary>
    public static IServiceCollection AddMasterDataProxies(this IServiceCollection services)
    {
        // Scoped means one instance per DI scope, shared by every consumer resolved in that scope.
        // Resolving a scoped service from the root provider while scope validation is on throws. A
        // singleton that takes one of these proxies keeps the first instance it receives for its
        // whole lifetime.
        services.AddScoped<IInvoiceTemplateProxy, InvoiceTemplateProxy>();
        services.AddScoped<ITemplateProxy, TemplateProxy>();
        services.AddScoped<IDispatchOptionProxy, DispatchOptionProxy>();
        services.AddScoped<IDispatchSettingProxy, DispatchSettingProxy>();
        services.AddScoped<ICorrespondenceContentProxy, CorrespondenceContentProxy>();
        services.AddScoped<ICorrespondencePlaceholderProxy, CorrespondencePlaceholderProxy>();
        services.AddScoped<ICorrespondenceTemplateProxy, CorrespondenceTemplateProxy>();
        services.AddScoped<ITracesTemplateProxy, TracesTemplateProxy>();
        // Each article interface below is its own registration. A class that needs several of them
        // must take each one in its constructor, because resolving one does not yield the others.
        services.AddScoped<IArticleTracesDepartmentProxy, ArticleTracesDepartmentProxy>();
        services.AddScoped<IArticleProxy, ArticleProxy>();
        services.AddScoped<IArticleTraceProxy, ArticleTraceProxy>();
        services.AddScoped<IArticleGroupProxy, ArticleGroupProxy>();
        services.AddScoped<IArticleListOptionProxy, ArticleListOptionProxy>();
        services.AddScoped<IArticleChildPriceModificationProxy, ArticleChildPriceModificationProxy>();
        services.AddScoped<IArticleTimeAndPriceModificationProxy, ArticleTimeAndPriceModificationProxy>();
        services.AddScoped<IArticleValidityPeriodProxy, ArticleValidityPeriodProxy>();
        services.AddScoped<ISalutationProxy, SalutationProxy>();
        // Any dependency that these classes' constructors require must also be registered in the
        // same container. Otherwise resolution throws when the proxy is first requested, not here.
        services.AddScoped<IRoomCategoryProxy, RoomCategoryProxy>();
        services.AddScoped<IProductGroupProxy, ProductGroupProxy>();
        services.AddScoped<IProductGroupGroupProxy, ProductGroupGroupProxy>();
        services.AddScoped<INationProxy, NationProxy>();
        services.AddScoped<IRateAdjustmentProxy, RateAdjustmentProxy>();
        services.AddScoped<IRoomProxy, RoomProxy>();
        // The view and status proxies are registered apart from IRoomProxy. Requesting IRoomProxy
        // never returns RoomsViewProxy, even if the classes are related.
        services.AddScoped<IRoomsViewProxy, RoomsViewProxy>();
        services.AddScoped<IRoomStatusProxy, RoomStatusProxy>();
        services.AddScoped<IRoomTypeProxy, RoomTypeProxy>();
        services.AddScoped<ITaxRateProxy, TaxRateProxy>();
        services.AddScoped<IEquipmentProxy, EquipmentProxy>();
        services.AddScoped<IEquipmentTemplateProxy, EquipmentTemplateProxy>();
        services.AddScoped<ICancellationPolicyProxy, CancellationPolicyProxy>();
        services.AddScoped<IFloorProxy, FloorProxy>();
        services.AddScoped<IGeneralSettingProxy, GeneralSettingProxy>();
        services.AddScoped<IFacilityProxy, FacilityProxy>();
        // Room category types have their own mapping, separate from the room category proxy above.
        services.AddScoped<IRoomCategoryTypeProxy, RoomCategoryTypeProxy>();
        services.AddScoped<IHotelDepartmentProxy, HotelDepartmentProxy>();
        services.AddScoped<IHotelInformationProxy, HotelInformationProxy>();
        services.AddScoped<IExpenditureArticleProxy, ExpenditureArticleProxy>();
        services.AddScoped<IExpenditureArticleGroupProxy, ExpenditureArticleGroupProxy>();
        services.AddScoped<IMarketCodeProxy, MarketCodeProxy>();
        services.AddScoped<ISourceCodeProxy, SourceCodeProxy>();
        services.AddScoped<IChildLevelProxy, ChildLevelProxy>();
        services.AddScoped<IRestrictionProxy, RestrictionProxy>();
        services.AddScoped<IReservationSettingsProxy, ReservationSettingsProxy>();
        services.AddScoped<IOutOfOrderProxy, OutOfOrderProxy>();
        services.AddScoped<IReservationFastBookingArticlesProxy, ReservationFastBookingArticlesProxy>();
        // The out-of-order view is likewise a separate registration from IOutOfOrderProxy, which
        // is registered two lines above.
        services.AddScoped<IOutOfOrderViewProxy, OutOfOrderViewProxy>();
        // The three overbooking interfaces are registered separately. Within one scope each
        // resolves to its own single instance.
        services.AddScoped<IAssignOverbookingProxy, AssignOverbookingProxy>();
        services.AddScoped<IOverbookingProxy, OverbookingProxy>();
        services.AddScoped<IOverbookingAssignmentsProxy, OverbookingAssignmentsProxy>();
        services.AddScoped<IDevicesProxy, DevicesProxy>();
        services.AddScoped<IHotelInformationGroupsProxy, HotelInformationGroupsProxy>();
        services.AddScoped<IHotelInformationItemsProxy, HotelInformationItemsProxy>();
        // New proxies are added as further lines like this one. Adding a second line for an
        // existing interface would change which class that interface resolves to.
        services.AddScoped<IConditionFieldProxy, ConditionFieldProxy>();
        // Returning the collection lets callers chain further registrations after this call.
        return services;
    }
}
