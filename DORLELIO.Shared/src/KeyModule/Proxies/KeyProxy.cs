using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.KeyModule.Interfaces;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Proxies;

  /// <summary>
  /// Online key proxy: every key operation is a POST to the key/keys controller and returns the
  /// server's result wrapper as is.
  /// </summary>
  public class KeyProxy : IKeyProxy
  {
    private readonly IPMSApiClient client;
    /// <summary>
    /// Route prefix shared by all actions; changing it redirects every key call.
    /// </summary>
    public string Controller { get; set; } = "key/keys";

    public KeyProxy(IPMSApiClient client) 
    {
      this.client = client;
    }


    /// <summary>
    /// Action names are literals and must match the server endpoints exactly. The response is
    /// deserialized as DORLELIOResult, so server-side errors arrive as a failed result and are not
    /// thrown, which is what lets the fallback inspect them.
    /// </summary>
    public async Task<DORLELIOResult<CancelTaskResponse>> CancelTaskAsync(CancelTaskRequest request) =>
      await client.PostAsync<DORLELIOResult<CancelTaskResponse>>(request, Controller, "CancelTask");

    public async Task<DORLELIOResult<CopyKeyResponse>> CopyKeyAsync(CopyKeyRequest request) =>
      await client.PostAsync<DORLELIOResult<CopyKeyResponse>>(request, Controller, "CopyKey");

    public async Task<DORLELIOResult<CreateKeyResponse>> CreateKeyAsync(CreateKeyRequest request) =>
      await client.PostAsync<DORLELIOResult<CreateKeyResponse>>(request, Controller, "CreateKey");

    public async Task<DORLELIOResult<DeleteKeyResponse>> DeleteKeyAsync(DeleteKeyRequest request) =>
      await client.PostAsync<DORLELIOResult<DeleteKeyResponse>>(request, Controller, "DeleteKey");

    public async Task<DORLELIOResult<ReadKeyResponse>> ReadKeyAsync(ReadKeyRequest request) =>
      await client.PostAsync<DORLELIOResult<ReadKeyResponse>>(request, Controller, "ReadKey");
  }
