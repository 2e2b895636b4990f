/*
 * Proxy for hotel information items with three reads beyond the inherited ones: items filtered by
 * HotelInformationType, summaries filtered by RequestSource, and the request sources that already
 * have introduction texts. Each read builds its route from the Controller prefix and an action
 * name, and enum filters go into the path as integers.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.MasterDataModule;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Enums;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations
{
    public class HotelInformationItemsProxy : DORLELIOProxyBase<HotelInformationItemDTO>, IHotelInformationItemsProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "masterdata/HotelInformationItems";

        public HotelInformationItemsProxy(
            IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        public async Task<List<HotelInformationItemDTO>> GetByTypeAsync(HotelInformationType? type, bool loadReferences = false, string? cultureCode = null)
        {
            // type must hold a value, since .Value is read. Its integer goes into the GetBySource
            // route, so a type with value 1 requests GetBySource/1.
            var dtos = await client.GetAsync<HotelInformationItemDTO>(Controller, $"GetBySource/{(int)type.Value}", loadReferences: loadReferences, cultureCode: cultureCode);

            return dtos;
        }

        public async Task<List<HotelInformationSummaryDTO>> GetSummaryAsync(
           RequestSource source,
           bool loadReferences = false,
           string? cultureCode = null)
        {
            // Follows the same pattern with the GetSummary action and the integer value of the
            // request source.
            var dtos = await client.GetAsync<HotelInformationSummaryDTO>(Controller, $"GetSummary/{(int)source}", loadReferences: loadReferences, cultureCode: cultureCode);

            return dtos;
        }

        public async Task<IEnumerable<RequestSource>> GetRequestSourcesForExistingIntroductionTextsAsync()
        {
            // No paging, reference or culture arguments are given here, and the list is returned
            // as an IEnumerable.
            return await client.GetAsync<RequestSource>(Controller, $"GetRequestSourcesForExistingIntroductionTexts");
        }
    }
}
