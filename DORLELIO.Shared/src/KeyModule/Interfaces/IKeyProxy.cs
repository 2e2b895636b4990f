/*
 * Declares key calls that each take a request model from the imported key-service models and
 * return the response type matching that request.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Interfaces
{
    /// <summary>
    /// Direct key operations, each returning its result wrapped in a DORLELIOResult.
    /// </summary>
    public interface IKeyProxy
    {
        /// <summary>
        /// Each member pairs a request type with the response type of the same prefix, for example
        /// CopyKeyRequest with CopyKeyResponse.
        /// </summary>
        Task<DORLELIOResult<CopyKeyResponse>> CopyKeyAsync(CopyKeyRequest request);

        Task<DORLELIOResult<CreateKeyResponse>> CreateKeyAsync(CreateKeyRequest request);

        Task<DORLELIOResult<ReadKeyResponse>> ReadKeyAsync(ReadKeyRequest request);

        Task<DORLELIOResult<DeleteKeyResponse>> DeleteKeyAsync(DeleteKeyRequest request);

        Task<DORLELIOResult<CancelTaskResponse>> CancelTaskAsync(CancelTaskRequest request);
    }
}
