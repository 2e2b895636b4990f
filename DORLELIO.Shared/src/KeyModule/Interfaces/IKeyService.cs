/*
 * Key operations contract: cancel a task, copy, create, delete and read a key. Each takes the key
 * library's request model and answers its response model wrapped in a DORLELIOResult, so callers
 * check the wrapper before using the response.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Interfaces;

public interface IKeyService
{
    public Task<DORLELIOResult<CancelTaskResponse>> CancelTaskAsync(CancelTaskRequest request);

    public Task<DORLELIOResult<CopyKeyResponse>> CopyKeyAsync(CopyKeyRequest request);

    public Task<DORLELIOResult<CreateKeyResponse>> CreateKeyAsync(CreateKeyRequest request);

    public Task<DORLELIOResult<DeleteKeyResponse>> DeleteKeyAsync(DeleteKeyRequest request);

    public Task<DORLELIOResult<ReadKeyResponse>> ReadKeyAsync(ReadKeyRequest request);
}
