/*
 * Proxy for hotel information records that puts a session cache, held by ISessionDataService, in
 * front of the inherited list read and the by-id read. On a cache miss it fetches from the server.
 * When the caller asked for no references, it returns that lighter result at once and starts a
 * background request with references, whose result is stored in the session. SaveAsync also hands
 * the saved record to the session, while the other methods are plain server calls for test mail,
 * available hotels, and a hotel's currency and nation.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Enums;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelDepartments;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations
{
    /// <summary>
    /// HotelInformation api client for http requests to the server
    /// </summary>
    public class HotelInformationProxy : DORLELIOProxyBase<HotelInformationDTO>, IHotelInformationProxy
    {
        private readonly IPMSApiClient client;
        private readonly ISessionDataService sessionDataService;
        private readonly ILogger<HotelInformationProxy> logger;

        public override string Controller { get; set; } = "masterdata/HotelInformations";


        public HotelInformationProxy(
            IPMSApiClient client,
            ISessionDataService sessionDataService,
            ILogger<HotelInformationProxy> logger) : base(client)
        {
            this.client = client;
            this.sessionDataService = sessionDataService;
            this.logger = logger;
        }

        public override async Task<List<HotelInformationDTO>> GetAsync(int? skip = null, int? take = null,
            bool loadReferences = false, string? cultureCode = null)
        {
            // A null or empty cached list counts as a miss. A non-empty one is returned without
            // any request, and skip, take and cultureCode play no part.
            var dtos = sessionDataService.GetHotelInformations();

            if (dtos == null || dtos.Count == 0)
            {
                dtos = await client.GetAsync<HotelInformationDTO>(Controller, null, skip, take, loadReferences,
                    cultureCode);

                if (!loadReferences)
                {
                    // The background task is not awaited, so the method returns before it
                    // finishes. It reloads the full unpaged list with references, and that list,
                    // not the possibly paged result above, goes into the session.
                    _ = Task.Run(async () =>
                    {
                        var fullLoadDtos = await client.GetAsync<HotelInformationDTO>(Controller,
                            null,
                            loadReferences: true,
                            cultureCode: cultureCode);

                        sessionDataService.SetHotelInformations(fullLoadDtos);
                    });
                }
                else if (skip == null && take == null)
                {
                    // This result was loaded with references and is not paged, so it can be
                    // cached directly.
                    sessionDataService.SetHotelInformations(dtos);
                }
            }

            return dtos;
        }

        public async Task<HotelInformationDTO> GetByIdAsync(System.Guid entityId, bool loadReferences = true, string? cultureCode = null)
        {
            // A record already cached under this id is returned as it is, with no request.
            var dto = sessionDataService.GetHotelInformation(entityId);

            if (dto == null)
            {
                dto = await client.GetByIdAsync<HotelInformationDTO>(entityId, Controller, cultureCode: cultureCode, loadReferences: loadReferences);

                // loadReferences defaults to true here, so the default path caches the fetched
                // record directly. Only callers passing false get the background reload with
                // references.
                if (!loadReferences)
                {
                    _ = Task.Run(async () =>
                    {
                        var dtoForSession = await client.GetByIdAsync<HotelInformationDTO>(entityId, Controller, cultureCode: cultureCode, loadReferences: true);
                        sessionDataService.SetHotelInformation(dtoForSession);
                    });
                }
                else
                {
                    sessionDataService.SetHotelInformation(dto);
                }
            }

            return dto;
        }

        public async Task<HotelInformationDTO> SaveAsync(
           HotelInformationDTO entityDTO,
           string? cultureCode = null)
        {
            var entityResult = await client.PostAsync<HotelInformationDTO>(entityDTO, Controller, "SaveAsync", cultureCode);

            // Storing the server's result in the session keeps the cached record in step with the
            // save.
            sessionDataService.SetHotelInformation(entityResult);

            return entityResult;
        }

        public async Task<DORLELIOResult> SendTestmail(System.Guid hotelId)
        {
            // The hotel id itself is the request body posted to the SendTestmail action.
            var result = await client.PostAsync<DORLELIOResult>(hotelId, Controller, "SendTestmail");

            return result;
        }

        public async Task<List<HotelInformationDTO>> GetAvailableHotels(string? cultureCode = null)
        {
            // Skips the session cache and always asks the server.
            var result = await client.GetAsync<HotelInformationDTO>(Controller, "GetAvailableHotels", cultureCode: cultureCode);
            return result;
        }

        public async Task<CurrencyDTO> GetCurrencyAsync(System.Guid hotelId)
        {
            // Passes the hotel id and the action name to the client's by-id read and loads
            // references. GetNationAsync follows the same pattern.
            var result = await client.GetByIdAsync<CurrencyDTO>(hotelId, Controller, "GetCurrencyAsync", loadReferences: true);

            return result;
        }

        public async Task<NationDTO> GetNationAsync(System.Guid hotelId)
        {
            var result = await client.GetByIdAsync<NationDTO>(hotelId, Controller, "GetNationAsync", loadReferences: true);

            return result;
        }
    }
}
