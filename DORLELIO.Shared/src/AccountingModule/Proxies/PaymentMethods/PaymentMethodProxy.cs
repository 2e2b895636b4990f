/*
 * Client-side proxy for payment methods on accounting/PaymentMethods. Besides the base calls it
 * declares its own list, save and two filtered list methods. Each builds an action path and issues
 * one IPMSApiClient call.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods;
using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.PaymentMethods;

public class PaymentMethodProxy : DORLELIOProxyBase<PaymentMethodDTO>, IPaymentMethodProxy, IEntityProxy<PaymentMethodDTO>
{
    /// <summary>
    /// Same IPMSApiClient the base receives; used by the methods declared here.
    /// </summary>
    private readonly IPMSApiClient client;
    /// <summary>
    /// Route prefix for every call in this class, including the ones inherited from DORLELIOProxyBase.
    /// </summary>
    public override string Controller { get; set; } = "accounting/PaymentMethods";

    public PaymentMethodProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<List<PaymentMethodDTO>?> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
    {
        // Forwards skip and take as given. Null for both leaves paging to the helper and the
        // server.
        List<PaymentMethodDTO>? results = await client.GetAsync<PaymentMethodDTO>(Controller, "GetAll", skip, take, loadReferences, cultureCode);
        return results;
    }

    public async Task<PaymentMethodDTO> SaveAsync(PaymentMethodDTO entityDTO, string? cultureCode = null)
    {
        // Posts to the fixed action "SaveAsync" and returns the DTO the server sends back.
        PaymentMethodDTO result = await client.PostAsync<PaymentMethodDTO>(entityDTO, this.Controller, "SaveAsync", cultureCode);
        return result;
    }

    public async Task<List<PaymentMethodDTO>?> GetForPaymentTypeAsync(PaymentType paymentType, bool onlyActivePaymentMethods = false, string? cultureCode = null)
    {
        // Parameters travel in the query string, using their names as keys. For example,
        // PaymentType value Card with the default flag gives
        // GetForPaymentTypeAsync?paymentType=Card&onlyActivePaymentMethods=False, because enums
        // interpolate as their name and bool as True/False.
        List<PaymentMethodDTO>? results = await client.GetForAsync<PaymentMethodDTO>(Controller, $"{nameof(GetForPaymentTypeAsync)}?{nameof(paymentType)}={paymentType}&{nameof(onlyActivePaymentMethods)}={onlyActivePaymentMethods}", cultureCode);
        return results;
    }

    /// <summary>
    /// Lists the payment methods usable for DORLELIO payments from an action that takes no parameters.
    /// </summary>
    public async Task<List<PaymentMethodDTO>?> GetPaymentTypesForDORLELIOPaymentAsync(string? cultureCode = null)
    {
        List<PaymentMethodDTO>? results = await client.GetForAsync<PaymentMethodDTO>(Controller, $"GetPaymentTypesForDORLELIOPaymentAsync", cultureCode);
        return results;
    }
}
