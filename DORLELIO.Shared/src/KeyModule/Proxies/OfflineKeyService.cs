/*
 * Serves key requests by handing each one unchanged to the injected local carrier proxy and
 * returning that proxy's task, so IKeyService callers get the local carrier's results. It holds no
 * state of its own beyond the proxy.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.KeyModule.Interfaces;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Proxies
{
    internal class OfflineKeyService : IKeyService
    {
        /// <summary>
        /// Every method delegates here, so result contents and any failure come from this proxy
        /// alone.
        /// </summary>
        private readonly ILocalCarrierKeyProxy localCarrierProxy;

        public OfflineKeyService(ILocalCarrierKeyProxy localCarrierProxy)
        {
            this.localCarrierProxy = localCarrierProxy;
        }

        /// <summary>
        /// Returns the proxy's task without awaiting it, so a faulted task reaches the caller
        /// unchanged.
        /// </summary>
        public Task<DORLELIOResult<CancelTaskResponse>> CancelTaskAsync(CancelTaskRequest request)
        {
            return localCarrierProxy.CancelTaskAsync(request);
        }

        public Task<DORLELIOResult<CopyKeyResponse>> CopyKeyAsync(CopyKeyRequest request)
        {
            return localCarrierProxy.CopyKeyAsync(request);
        }

        public Task<DORLELIOResult<CreateKeyResponse>> CreateKeyAsync(CreateKeyRequest request)
        {
            return localCarrierProxy.CreateKeyAsync(request);
        }

        public Task<DORLELIOResult<DeleteKeyResponse>> DeleteKeyAsync(DeleteKeyRequest request)
        {
            return localCarrierProxy.DeleteKeyAsync(request);
        }

        public Task<DORLELIOResult<ReadKeyResponse>> ReadKeyAsync(ReadKeyRequest request)
        {
            return localCarrierProxy.ReadKeyAsync(request);
        }
    }
}
