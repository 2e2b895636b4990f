/*
 * Proxy for condition fields that adds a save call and a read of setting requirements to the
 * inherited requests, both sent through the injected client under masterdata/ConditionFields.
 */
using Microsoft.Extensions.Logging;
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
    public class ConditionFieldProxy : DORLELIOProxyBase<ConditionFieldDTO>, IConditionFieldProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "masterdata/ConditionFields";

        public ConditionFieldProxy(
            IPMSApiClient apiClient) : base(apiClient)
        {
            client = apiClient;
        }

        public async Task<ConditionFieldDTO> SaveAsync(ConditionFieldDTO entityDTO, string? cultureCode = null)
        {
            // The action segment here is Save, not the SaveAsync name used by the other proxies;
            // the saved DTO from the server is returned.
            return await client.PostAsync<ConditionFieldDTO>(entityDTO, Controller, "Save", cultureCode);
        }

        public async Task<List<ConditionFieldSettingRequirementDTO>> GetConditionFieldSettingRequirementsAsync(bool loadReferences = false, string? cultureCode = null)
        {
            // Reads every setting requirement from the AllConditionFieldSettingRequirements action
            // and passes the culture code along.
            return await client.GetForAsync<ConditionFieldSettingRequirementDTO>
               (Controller, $"AllConditionFieldSettingRequirements", cultureCode);
        }
    }
}
