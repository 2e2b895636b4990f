/*
 * Sends key provider settings to the server under the controller route set below. SaveAsync posts
 * a settings DTO with an optional culture code, and the second call fetches the available key
 * strategy identifiers as a list. The client goes to the base class and is also kept for these two
 * calls.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.KeyModule;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.KeyModule.Interfaces;

namespace DORLELIO.Shared.KeyModule.Proxies;

public class KeyProviderSettingsProxy : DORLELIOProxyBase<KeyProviderSettingsDTO>, IKeyProviderSettingsProxy
{
  public override string Controller { get; set; } = "key/keyprovidersettings";
  private readonly IPMSApiClient client;

  public KeyProviderSettingsProxy(IPMSApiClient client, ILogger<KeyProviderSettingsProxy> logger)
  : base(client)
  {
    this.client = client;
  }

  /// <summary>
  /// The action name comes from nameof, so renaming this method changes the endpoint it posts to.
  /// </summary>
  public async Task<KeyProviderSettingsDTO> SaveAsync(KeyProviderSettingsDTO entityDTO, string? cultureCode = null)
    => await client.PostAsync<KeyProviderSettingsDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);

  public async Task<List<GetAvailableKeyStrategyIdentifiersResponseDTO>> GetAvailableKeyStrategyIdentifiersAsync()
    => await client.GetAsync<GetAvailableKeyStrategyIdentifiersResponseDTO>(Controller, "GetAvailableKeyStrategyIdentifiers");
}
