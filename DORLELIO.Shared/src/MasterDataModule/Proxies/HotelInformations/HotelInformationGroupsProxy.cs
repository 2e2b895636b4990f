/*
 * Internal proxy for hotel information groups that adds one read, filtered by request source, to
 * the requests inherited from DORLELIOProxyBase.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations
{
    internal class HotelInformationGroupsProxy : DORLELIOProxyBase<HotelInformationGroupDTO>, IHotelInformationGroupsProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "masterdata/HotelInformationGroups";


        public HotelInformationGroupsProxy(
            IPMSApiClient apiClient) : base(apiClient)
        {
            this.client = apiClient;
        }

        public async Task<List<HotelInformationGroupDTO>> GetBySourceAsync(
           Core.Enums.RequestSource source,
           bool loadReferences = false,
           string? cultureCode = null)
        {
            // The enum is cast to its integer, so a source whose underlying value is 2 requests
            // GetBySource/2. The loadReferences and cultureCode arguments are forwarded unchanged.
            var dtos = await client.GetAsync<HotelInformationGroupDTO>(Controller, $"GetBySource/{(int)source}", loadReferences: loadReferences, cultureCode: cultureCode);

            return dtos;
        }
    }
}
