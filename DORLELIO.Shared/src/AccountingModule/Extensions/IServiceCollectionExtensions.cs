/*
 * Registers each accounting proxy in the list against its interface in the dependency injection
 * container as a scoped service. A scoped service gets one instance per scope, and every consumer
 * resolved within that scope shares it. Consumers ask for the interface and never construct a
 * proxy themselves. Resolving a proxy also needs its constructor dependencies registered
 * elsewhere, such as IPMSApiClient for the shown proxies and ISessionDataService for
 * CurrencyProxy.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.AccountingModule.Interfaces.Currencies;
using DORLELIO.Shared.AccountingModule.Interfaces.Datatrans;
using DORLELIO.Shared.AccountingModule.Interfaces.InvoiceGroups;
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods;
using DORLELIO.Shared.AccountingModule.Interfaces.Payments;
using DORLELIO.Shared.AccountingModule.Interfaces.Statements;
using DORLELIO.Shared.AccountingModule.Proxies.Currencies;
using DORLELIO.Shared.AccountingModule.Proxies.Datatrans;
using DORLELIO.Shared.AccountingModule.Proxies.InvoiceGroups;
using DORLELIO.Shared.AccountingModule.Proxies.Invoices;
using DORLELIO.Shared.AccountingModule.Proxies.PaymentMethods;
using DORLELIO.Shared.AccountingModule.Proxies.Payments;
using DORLELIO.Shared.AccountingModule.Proxies.Statements;

namespace DORLELIO.Shared.AccountingModule.Extensions {
    public static class IServiceCollectionExtensions {
        public static IServiceCollection AddAccountingProxies(this IServiceCollection services) {
            // AddScoped appends a descriptor rather than replacing one, so calling this method
            // twice adds duplicates; when an interface has several registrations, a single
            // resolution returns the last one added.
            services.AddScoped<IDailyStatementSettingProxy, DailyStatementSettingProxy>();
            services.AddScoped<IDailyStatementResultProxy, DailyStatementResultProxy>();
            services.AddScoped<IPaymentMethodTemplateProxy, PaymentMethodTemplateProxy>();
            services.AddScoped<IInvoiceItemProxy, InvoiceItemProxy>();
            services.AddScoped<IInvoiceProxy, InvoiceProxy>();
            services.AddScoped<IInvoiceViewProxy, InvoiceViewProxy>();
            services.AddScoped<IPaymentMethodProxy, PaymentMethodProxy>();
            services.AddScoped<IPaymentMethodGroupProxy, PaymentMethodGroupProxy>();
            services.AddScoped<ICurrencyProxy, CurrencyProxy>();
            services.AddScoped<IInvoiceDocumentsProxy, InvoiceDocumentsProxy>();
            services.AddScoped<IInvoiceGroupProxy, InvoiceGroupProxy>();
            services.AddScoped<IInvoicePayProxy, InvoicePayProxy>();
            services.AddScoped<IInvoiceUnitProxy, InvoiceUnitProxy>();
            services.AddScoped<IDatatransProxy, DatatransProxy>();
            services.AddScoped<IDashboardPaymentsProxy, DashboardPaymentsProxy>();
            services.AddScoped<IPaymentViewProxy, PaymentViewProxy>();
            services.AddScoped<IPaymentAmountProxy, PaymentAmountProxy>();
            services.AddScoped<IDebitorPaymentActionProxy, DebitorPaymentActionProxy>();

            // Returning the same collection lets this call be chained with other registrations.
            return services;
        }
    }
}
