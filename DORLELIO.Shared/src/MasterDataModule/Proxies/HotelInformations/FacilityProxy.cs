/*
 * Proxy for facilities that belong to one hotel information record. Besides the inherited
 * requests, it reads and replaces that record's facility list at hotelinformation/{id} under
 * masterdata/Facilities.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations
{
    public class FacilityProxy : DORLELIOProxyBase<FacilityDTO>, IFacilityProxy
    {
        private readonly IPMSApiClient apiClient;

        public override string Controller { get; set; } = "masterdata/Facilities";

        public FacilityProxy(
            IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<List<FacilityDTO>> GetForHotelAsync(System.Guid hotelInformationId, string? cultureCode = null)
        {
            // Reads the facilities of the hotel information record whose id forms the last route
            // segment.
            var dtos = await apiClient.GetForAsync<FacilityDTO>(Controller, $"hotelinformation/{hotelInformationId}", cultureCode: null);

            return dtos;
        }

        public async Task<List<FacilityDTO>> PostForHotelAsync(System.Guid hotelInformationId, List<FacilityDTO> facilityDTOs, string? cultureCode = null)
        {
            // Posts the whole list for that hotel to the same route used for reading, and returns
            // the list the server answers with.
            var dtos = await apiClient.PostForAsync<FacilityDTO>(facilityDTOs, Controller, $"hotelinformation/{hotelInformationId}", cultureCode: null);

            return dtos;
        }
    }
}
