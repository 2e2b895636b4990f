/*
 * Reads and deletes currencies through the API client while keeping a copy in the session data
 * service, so repeated reads need no request. Reads check the session first. On a miss they fetch
 * from the server and either cache that result directly or, when it lacks references or is paged,
 * start a second fetch with references whose result is cached instead. Deletion clears the session
 * entry before calling the server. Members not overridden here come from DORLELIOProxyBase.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Currencies;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Currencies;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System.Text.Json;

namespace DORLELIO.Shared.AccountingModule.Proxies.Currencies {
    public class CurrencyProxy : DORLELIOProxyBase<CurrencyDTO>, ICurrencyProxy, IEntityProxy<CurrencyDTO> {
        private readonly IPMSApiClient client;
        private readonly ISessionDataService sessionDataService;

        public override string Controller { get; set; } = "accounting/Currencies";

        public CurrencyProxy(IPMSApiClient client, ISessionDataService sessionDataService ) : base(client) {
            this.client = client;
            this.sessionDataService = sessionDataService;
        }

        /// <summary>
        /// A non-empty cached list is returned as it is, whatever skip, take, loadReferences and
        /// cultureCode ask for; a null or empty cache counts as a miss.
        /// </summary>
        public override async Task<List<CurrencyDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null) {
            var currenciesList = sessionDataService.GetCurrencies();
            if(currenciesList == null || currenciesList.Count == 0) {
                currenciesList = await client.GetAsync<CurrencyDTO>(Controller, skip: skip, take: take, loadReferences: loadReferences, cultureCode: cultureCode);
                // Example: skip 0 and take 10 count as paged, so the caller gets ten currencies
                // while the background request caches all of them with references. Only an unpaged
                // call with loadReferences true caches its own result.
                if(!loadReferences || skip != null || take != null) {
                    // The caller gets the fetched list right away, while a second
                    // request with references fills the session in the background. The task is not
                    // awaited, so until it completes further calls miss the cache and fetch again.
                    Task.Run(async () => {
                        var currenciesListWithRefrences = await client.GetAsync<CurrencyDTO>(Controller,loadReferences:true, cultureCode: cultureCode);
                        sessionDataService.SetCurrencies(currenciesListWithRefrences); 
                    });
                }
                else {
                    sessionDataService.SetCurrencies(currenciesList);
                }
            }
            return currenciesList;
        }

        public async Task<CurrencyDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null) {
            var currency = sessionDataService.GetCurrency(entityId);
            if(currency == null) {
                currency = await client.GetByIdAsync<CurrencyDTO>(entityId, Controller, loadReferences: loadReferences, cultureCode: cultureCode);
                // loadReferences defaults to true, so by default the fetched currency is cached
                // directly; with false, an unawaited task caches the full entity later.
                if(!loadReferences) {
                    Task.Run(async () => {
                      var currencyWithReferences = await client.GetByIdAsync<CurrencyDTO>(entityId, Controller, loadReferences: true, cultureCode: cultureCode);
                        sessionDataService.SetCurrency(currencyWithReferences); 
                    }
                    );
                }
                else {
                    sessionDataService.SetCurrency(currency);
                }
            }
            return currency;
        }    

        public override async Task DeleteAsync(Guid entityId) {
            // The session entry is removed before the server call, so if the delete fails the next
            // read fetches the currency from the server again.
            sessionDataService.RemoveCurrency(entityId);
            await client.DeleteAsync(entityId, Controller);
        }

    }
}
