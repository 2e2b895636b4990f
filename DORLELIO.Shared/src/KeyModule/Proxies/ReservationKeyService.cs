/*
 * Each operation is one awaited PostAsync on the shared PMS API client. It passes the request, the
 * Controller route and a fixed action name, and deserializes the answer as the matching
 * DORLELIOResult type. No state is kept between calls apart from the client and the route.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Key;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Key;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.KeyModule.Interfaces;
using Galbelix.Utilities.KeyService.Shared.Models;

namespace DORLELIO.Shared.KeyModule.Proxies;

  /// <summary>
  /// Key operations for a reservation room: each is a POST to the reservation key controller,
  /// which resolves the room's accesses; the server's result wrapper is returned as is.
  /// </summary>
  internal class ReservationKeyService : IReservationKeyService
  {
    /// <summary>
    /// Injected API client through which every call of this class goes; it is not created or
    /// disposed here.
    /// </summary>
    private readonly IPMSApiClient client;
    /// <summary>
    /// Read at each call, so setting it sends every later request to another controller route.
    /// </summary>
    public string Controller { get; set; } = "key/reservationKeys";

    public ReservationKeyService(IPMSApiClient client)
    {
      this.client = client;
    }

    public async Task<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>> CreateKeyForReservationRoomAsync(CreateKeyForReservationRoomRequestDTO request) =>
      await client.PostAsync<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>>(request, Controller, "CreateKeyForReservationRoom");

    /// <summary>
    /// Shares its response type with the plain create call; only the request type and the action
    /// name differ.
    /// </summary>
    public async Task<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>> CreateKeyForReservationRoomWithCustomAccessesAsync(CreateKeyForReservationRoomWithCustomAccessesRequestDTO request) =>
      await client.PostAsync<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>>(request, Controller, "CreateKeyForReservationRoomWithCustomAccesses");

    public async Task<DORLELIOResult<CopyKeyForReservationRoomResponseDTO>> CopyKeyForReservationRoomAsyncWithCustomAccessesAsync(CopyKeyForReservationRoomWithCustomAccessesRequestDTO request) =>
      await client.PostAsync<DORLELIOResult<CopyKeyForReservationRoomResponseDTO>>(request, Controller, "CopyKeyForReservationRoomWithCustomAccesses");

    /// <summary>
    /// Takes the key library's ReadKeyRequest rather than a reservation DTO, yet answers a
    /// reservation-specific response.
    /// </summary>
    public async Task<DORLELIOResult<ReadKeyReservationResponseDTO>> ReadKeyAsync(ReadKeyRequest request) =>
      await client.PostAsync<DORLELIOResult<ReadKeyReservationResponseDTO>>(request, Controller, "ReadKey");

    /// <summary>
    /// Plain copy without custom accesses; it answers the same response type as the custom-accesses
    /// copy above.
    /// </summary>
    public async Task<DORLELIOResult<CopyKeyForReservationRoomResponseDTO>> CopyKeyForReservationRoomAsync(CopyKeyForReservationRoomRequestDTO request) =>
      await client.PostAsync<DORLELIOResult<CopyKeyForReservationRoomResponseDTO>>(request, Controller, "CopyKeyForReservationRoom");
  }
