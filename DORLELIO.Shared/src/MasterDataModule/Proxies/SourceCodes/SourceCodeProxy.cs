/*
 * Adds source-code operations on top of the generic proxy base under "masterdata/SourceCodes": a
 * save that posts the DTO, and three list queries that differ in the action segment they send
 * ("GetAll", "GetSeeded", "GetForDailyPrices"). Each call goes straight to the injected API client
 * with the shared Controller value and returns the client's result unchanged.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.SourceCodes;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Shareds;
using DORLELIO.Shared.MasterDataModule.Interfaces.SourceCodes;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.SourceCodes;

public class SourceCodeProxy : DORLELIOProxyBase<SourceCodeDTO>, ISourceCodeProxy, IEntityProxy<SourceCodeDTO>
{

    public override string Controller { get; set; } = "masterdata/SourceCodes";

    private readonly IPMSApiClient client;

    public SourceCodeProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<SourceCodeDTO> SaveAsync(SourceCodeDTO entityDTO, string cultureCode = null)
    {
        // nameof yields the literal "SaveAsync" as the action segment, so renaming this method
        // also changes the endpoint it posts to. The server's reply is returned as the saved DTO.
        return await client.PostAsync<SourceCodeDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
    }

    public async Task<List<SourceCodeDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        // skip, take, loadReferences and cultureCode are all forwarded to the client together with
        // the "GetAll" action.
        var result = await client.GetAsync<SourceCodeDTO>(Controller, "GetAll", skip, take, loadReferences, cultureCode);
        return result;
    }

    public async Task<List<SourceCodeDTO>> GetSeededAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        var result = await client.GetAsync<SourceCodeDTO>(Controller, "GetSeeded", null, null, loadReferences, cultureCode);
        return result;
    }

    public async Task<List<SourceCodeDTO>> GetForDailyPricesAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        var result = await client.GetAsync<SourceCodeDTO>(Controller, "GetForDailyPrices", null, null, loadReferences, cultureCode);
        return result;
    }
}
