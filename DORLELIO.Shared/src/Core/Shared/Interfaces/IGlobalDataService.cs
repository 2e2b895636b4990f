/*
 * Reads global string values by key, either synchronously or asynchronously with an optional
 * session renewal, and lists nations as GlobalDataDTO.
 */
using DORLELIO.Shared.Core.Models;

namespace DORLELIO.Shared.Core.Shared.Interfaces;

public interface IGlobalDataService
{
    Task<string?> ReadByKeyAsync(string key, bool renewInSession = false);

    string? ReadByKey(string key);

    List<GlobalDataDTO> ReadNations();
}
