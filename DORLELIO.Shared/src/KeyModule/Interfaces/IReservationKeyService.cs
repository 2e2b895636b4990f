/*
 * Declares key operations for a reservation room that take reservation-specific request DTOs. The
 * one exception is ReadKeyAsync, which takes the plain key-service read request. Each operation
 * wraps its result in a DORLELIOResult.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Key;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Key;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Interfaces
{
    /// <summary>
    /// Key operations tied to a reservation room, each returning its result wrapped in a DORLELIOResult.
    /// </summary>
    public interface IReservationKeyService
    {
        Task<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>> CreateKeyForReservationRoomAsync(CreateKeyForReservationRoomRequestDTO request);

        /// <summary>
        /// Shares its response DTO with CreateKeyForReservationRoomAsync, so callers handle both
        /// create variants the same way.
        /// </summary>
        Task<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>> CreateKeyForReservationRoomWithCustomAccessesAsync(CreateKeyForReservationRoomWithCustomAccessesRequestDTO request);

        /// <summary>
        /// Returns the same response DTO as CopyKeyForReservationRoomAsync; only the request type
        /// differs.
        /// </summary>
        Task<DORLELIOResult<CopyKeyForReservationRoomResponseDTO>> CopyKeyForReservationRoomAsyncWithCustomAccessesAsync(CopyKeyForReservationRoomWithCustomAccessesRequestDTO request);

        /// <summary>
        /// Accepts the generic ReadKeyRequest but returns a reservation-specific response DTO.
        /// </summary>
        Task<DORLELIOResult<ReadKeyReservationResponseDTO>> ReadKeyAsync(ReadKeyRequest request);

        Task<DORLELIOResult<CopyKeyForReservationRoomResponseDTO>> CopyKeyForReservationRoomAsync(CopyKeyForReservationRoomRequestDTO request);
    }
}
