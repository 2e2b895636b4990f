/*
 * Proxy for floors that belong to one hotel information record. Besides the inherited requests, it
 * reads and replaces that record's floor list at hotelinformation/{id} under masterdata/Floors.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Enums;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations
{
    public class FloorProxy : DORLELIOProxyBase<FloorDTO>, IFloorProxy
    {
        private readonly IPMSApiClient apiClient;

        public override string Controller { get; set; } = "masterdata/Floors";

        public FloorProxy(
            IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<List<FloorDTO>> GetForHotelAsync(System.Guid hotelInformationId, string? cultureCode = null)
        {
            // Reads the floors of the hotel information record whose id forms the last route
            // segment.
            var dtos = await apiClient.GetForAsync<FloorDTO>(Controller, $"hotelinformation/{hotelInformationId}", cultureCode: null);

            return dtos;
        }

        public async Task<List<FloorDTO>> PostForHotelAsync(System.Guid hotelInformationId, List<FloorDTO> floors, string? cultureCode = null)
        {
            // Posts the whole floor list for that hotel to the same route used for reading, and
            // returns the list the server answers with.
            var dtos = await apiClient.PostForAsync<FloorDTO>(floors, Controller, $"hotelinformation/{hotelInformationId}", cultureCode: null);

            return dtos;
        }
    }
}
