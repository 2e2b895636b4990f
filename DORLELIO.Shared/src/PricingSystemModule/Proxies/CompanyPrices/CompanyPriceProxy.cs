/*
 * Adds a save to the generic company-price proxy on "pricingsystem/CompanyPrices", posting the DTO
 * through the injected client.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.CompanyPrices;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.CompanyPrices;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.CompanyPrices;

public class CompanyPriceProxy :  DORLELIOProxyBase<CompanyPriceDTO>, ICompanyPriceProxy , IEntityProxy<CompanyPriceDTO>
{

    public override string Controller { get; set; } = "pricingsystem/CompanyPrices";

    private readonly IPMSApiClient apiClient;

    public CompanyPriceProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    public async Task<CompanyPriceDTO> SaveAsync(CompanyPriceDTO companyPriceDTO, string cultureCode = null)
    {
        // The action name comes from nameof, so renaming the method changes the endpoint. The
        // server's reply is returned as the saved DTO, and cultureCode is forwarded as given.
        return await apiClient.PostAsync<CompanyPriceDTO>(companyPriceDTO, Controller, nameof(SaveAsync), cultureCode);
    }


}
