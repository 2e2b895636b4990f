/*
 * Routes each key operation to the online key proxy first and calls the local carrier proxy only
 * when the online result fails with the offline-usage error. Both proxies are injected once and
 * shared by every call. The five public operations differ only in the pair of methods they hand to
 * the generic HandleRequest, where the fallback decision is made. A parameterless overload applies
 * the same rule to callbacks that carry their own input.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.ErrorCodes.KeyModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.KeyModule.Interfaces;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Proxies;

  internal class CloudKeyService : IKeyService
  {
    /// <summary>
    /// Online path, always tried first.
    /// </summary>
    private readonly IKeyProxy keyProxy;
    /// <summary>
    /// Fallback path, reached only after the online call fails with the offline-usage error.
    /// </summary>
    private readonly ILocalCarrierKeyProxy localCarrierProxy;

    public CloudKeyService(IKeyProxy keyProxy, ILocalCarrierKeyProxy localCarrierProxy)
    {
      this.keyProxy = keyProxy;
      this.localCarrierProxy = localCarrierProxy;
    }

    public async Task<DORLELIOResult<CancelTaskResponse>> CancelTaskAsync(CancelTaskRequest request)
    {
      return await HandleRequest(
        request,
        keyProxy.CancelTaskAsync,
        localCarrierProxy.CancelTaskAsync
      );
    }

    public async Task<DORLELIOResult<CopyKeyResponse>> CopyKeyAsync(CopyKeyRequest request)
    {
      return await HandleRequest(
        request,
        keyProxy.CopyKeyAsync,
        localCarrierProxy.CopyKeyAsync
      );
    }

    public async Task<DORLELIOResult<CreateKeyResponse>> CreateKeyAsync(CreateKeyRequest request)
    {
      return await HandleRequest(
        request,
        keyProxy.CreateKeyAsync,
        localCarrierProxy.CreateKeyAsync
      );
    }

    public async Task<DORLELIOResult<DeleteKeyResponse>> DeleteKeyAsync(DeleteKeyRequest request)
    {
      return await HandleRequest(
        request,
        keyProxy.DeleteKeyAsync,
        localCarrierProxy.DeleteKeyAsync
      );
    }

    public async Task<DORLELIOResult<ReadKeyResponse>> ReadKeyAsync(ReadKeyRequest request)
    {
      return await HandleRequest(
        request,
        keyProxy.ReadKeyAsync,
        localCarrierProxy.ReadKeyAsync
      );
    }

    public async Task<DORLELIOResult<TResponse>> HandleRequest<TRequest, TResponse>(
      TRequest request,
      Func<TRequest, Task<DORLELIOResult<TResponse>>> onlineCallback,
      Func<TRequest, Task<DORLELIOResult<TResponse>>> offlineCallback
    ) {
      // If the online callback throws, the exception propagates and no fallback is tried. Only a
      // returned failed result is inspected.
      var onlineResult = await onlineCallback(request);

      if (onlineResult.IsSuccessfull)
        return onlineResult;

      // The error is matched by its description text. Any other failure is returned unchanged and
      // the offline proxy is never called.
      if (!onlineResult.ContainsThisError(KeyModuleErrors.ConfiguredKeyServiceIsForOfflineUsage.GetDescription()))
        return onlineResult;

      // The offline result is returned as it is, success or failure, and the online errors are
      // discarded.
      var offlineResult = await offlineCallback(request);

      return offlineResult;
    }

    /// <summary>
    /// Applies the same rule as the overload above to callbacks that take no request.
    /// </summary>
    public async Task<DORLELIOResult<TResponse>> HandleRequest<TResponse>(
      Func<Task<DORLELIOResult<TResponse>>> onlineCallback,
      Func<Task<DORLELIOResult<TResponse>>> offlineCallback
    ) {
      var onlineResult = await onlineCallback();

      if (onlineResult.IsSuccessfull)
        return onlineResult;

      if (!onlineResult.ContainsThisError(KeyModuleErrors.ConfiguredKeyServiceIsForOfflineUsage.GetDescription()))
        return onlineResult;

      var offlineResult = await offlineCallback();

      return offlineResult;
    }
  }
