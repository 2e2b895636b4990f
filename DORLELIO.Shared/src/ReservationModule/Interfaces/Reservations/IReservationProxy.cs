/*
 * Declares the operations a caller uses to read and change reservations. Generic entity operations
 * are inherited from IEntityProxy<ReservationDTO>, and this interface adds reservation-specific
 * ones. Reads return DTOs, nullable DTOs or lists, while newer commands take a request DTO and
 * return a result wrapper. Many members take an optional cultureCode that defaults to null. Paged
 * lists take nullable skip and take, and the default of the loadReferences flag differs between
 * members: it is true for single lookups and false for most lists.
 */
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.CheckIn;
using DORLELIO.Shared.Core.DTOs.ReservationModule.CheckOut;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation;
using DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.ReportTemplates;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

/// <summary>
/// Client-side contract for reservation operations. Most commands return a DORLELIOResult wrapper, so
/// callers check its outcome rather than relying on exceptions; a few older members return DTOs or
/// bool directly.
/// </summary>
public interface IReservationProxy : IEntityProxy<ReservationDTO>
{
    /// <summary>
    /// Speichert eine neue oder bestehende Reservation. Unterscheidung erfolgt anhand der Id. IdEntity = null > neue Reservation wird angelegt.
    /// </summary>
    Task<ReservationDTO> SaveAsync(ReservationDTO entityDTO, string? cultureCode = null);

    /// <summary>
    /// Creates a new reservation
    /// </summary>
    Task<ReservationDTO> CreateReservationAsync(ReservationDTO reservation, string? cultureCode = null);

    /// <summary>
    /// Updates a reservation
    /// </summary>
    Task<ReservationDTO> UpdateReservationAsync(ReservationDTO reservation, string? cultureCode = null);

    /// <summary>
    /// Removes a single room from a reservation rather than the whole reservation. The outcome is
    /// read from the DORLELIOResult wrapper, not from the task alone.
    /// </summary>
    Task<DORLELIOResult<DeleteReservationRoomResponseDTO>> DeleteReservationRoomAsync(
        DeleteReservationRoomRequestDTO request, string? cultureCode = null);

    /// <summary>
    /// Whole-reservation counterpart of DeleteReservationRoomAsync, with its own request and
    /// response types.
    /// </summary>
    Task<DORLELIOResult<DeleteReservationResponseDTO>> DeleteReservationAsync(
        DeleteReservationRequestDTO request, string? cultureCode = null);

    /// <summary>
    /// Updates the room and/or date for a given reservation
    /// </summary>
    Task<ReservationUpdateDTO> UpdateBookedRoomAndDate(ReservationUpdateDTO reservationUpdate);

    /// <summary>
    /// Changes a room-level status, so both the reservation id and the room id are needed. The
    /// result is nullable, and callers must handle a null reservation.
    /// </summary>
    Task<ReservationDTO?> SetStatusOnReservation(Guid reservationId, Guid roomId, ReservationRoomStatus reservationRoomStatus);

    /// <summary>
    /// Sets the status of the reservation as a whole. It takes ReservationStatus rather than
    /// ReservationRoomStatus, and the two enums are separate types that cannot be swapped.
    /// </summary>
    Task<ReservationDTO?> SetReservationStatus(Guid reservationId, ReservationStatus reservationStatus);

    /// <summary>
    /// Unlike most commands, this and ConfigureAutomaticPaymentAsync take no cultureCode.
    /// </summary>
    Task<DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO>> ConfigureAutomaticInvoiceProcessingAsync(ConfigureAutomaticInvoiceProcessingRequestDTO request);
    
    Task<DORLELIOResult<ConfigureAutomaticPaymentResponseDTO>> ConfigureAutomaticPaymentAsync(ConfigureAutomaticPaymentRequestDTO request);

    Task<DORLELIOResult<ChangeReservationRoomOptionsResponseDTO>> ChangeReservationRoomOptionsAsync(ChangeReservationRoomOptionsRequestDTO request);

    /// <summary>
    /// Checks in one reservation room using an explicit arrival time supplied by the caller.
    /// </summary>
    Task<DORLELIOResult<CheckInResultDTO>> SetCheckInAsync(Guid reservationRoomId, DateTime arrivalDate);

    /// <summary>
    /// Batch form of the check-in: it takes no arrival date and returns a list of results, so each
    /// entry carries its own outcome and must be checked separately.
    /// </summary>
    Task<List<DORLELIOResult<CheckInResultDTO>>> CheckInRoomsAsync(IEnumerable<Guid> reservationRoomIds);

    /// <summary>
    /// Asynchronous despite having no Async suffix, as are ManuallySendMessage and several other
    /// members here.
    /// </summary>
    Task<DORLELIOResult<CheckOutResponseDTO>> SetCheckOut(CheckOutRequestDTO request);

    Task<DORLELIOResult<AddArticlesToReservationRoomResponseDTO>> AddArticlesToReservationRoomAsync(Guid reservationRoomId, List<Guid> articleIds);

    Task<DORLELIOResult<ManuallySendMessageResponseDTO>> ManuallySendMessage(ManuallySendMessageRequestDTO request);

    /// <summary>
    /// Looks up the reservation that owns a reservation room id and returns null when none is
    /// found. Unlike most list queries, loadReferences defaults to true here.
    /// </summary>
    Task<ReservationDTO?> GetByReservationRoomIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null);

    /// <summary>
    /// Returns full ReservationDTOs. GetAllNoneTempSummaryAsync below takes the same paging
    /// parameters but returns ReservationViewDTO and has no loadReferences flag.
    /// </summary>
    Task<List<ReservationDTO>> GetAllNoneTempAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);

    Task<List<ReservationViewDTO>> GetAllNoneTempSummaryAsync(int? skip = null, int? take = null, string? cultureCode = null);

    /// <summary>
    /// The date is optional and comes last, so existing calls that pass only paging arguments still
    /// compile. GetForLeavingGuestsAsync has the same shape.
    /// </summary>
    Task<List<ReservationDTO>> GetForArrivingGuestsAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null, DateOnly? date = null);

    Task<List<ReservationDTO>> GetForCompletedReservationAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);

    /// <summary>
    /// Narrows the plain date-range query below to a single room id. Both take DateOnly bounds and
    /// no paging.
    /// </summary>
    Task<List<ReservationDTO>> GetForDateRangeAndRoomIdAsync(DateOnly start, DateOnly end, Guid roomId, string? cultureCode = null);

    Task<List<ReservationDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null);

    Task<List<ReservationDTO>> GetForGuestsInHouseAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);

    Task<List<ReservationDTO>> GetForLeavingGuestsAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null, DateOnly? date = null);

    /// <summary>
    /// The rhythm id is required and comes first, ahead of the usual paging arguments.
    /// </summary>
    Task<List<ReservationDTO>> GetForRhythmAsync(Guid rhythmId, int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);

    Task<List<ReservationDTO>> GetForWaitingListAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);

    /// <summary>
    /// Returns a list, not a single DTO, so a reservation number can yield an empty list or several
    /// reservations.
    /// </summary>
    Task<List<ReservationDTO>> GetForReservationNumberAsync(int reservationNumber, bool loadReferences = true, string? cultureCode = null);

    /// <summary>
    /// Combines free-text search terms with a required arrival-date window. The checked-in variant
    /// below has no date window.
    /// </summary>
    Task<List<ReservationDTO>> GetForSearchParametersAsync(string[] searchParameters, DateOnly plannedArrivalDateFrom, DateOnly plannedArrivalDateTo, bool loadReferences = true, string? cultureCode = null);

    Task<List<ReservationDTO>> GetCheckedInForSearchParametersAsync(string[] searchParameters, bool loadReferences = true, string? cultureCode = null);

    /// <summary>
    /// Dashboard projections: the in-house view takes no date, while the leaving and ticker views
    /// below each require a DateOnly.
    /// </summary>
    Task<List<StayOverDTO>> GetInHouseReservationsForDashboardAsync(string? cultureCode = null);

    Task<List<CheckOutDTO>> GetLeavingReservationsForDashboardAsync(DateOnly date, string? cultureCode = null);

    Task<List<CheckInDTO>> GetReservationsForDashboardTickerAsync(DateOnly date, string? cultureCode = null);

    /// <summary>
    /// Returns room-level DTOs rather than reservations. IReservationRoomsProxy declares a method
    /// with the same name and signature.
    /// </summary>
    Task<List<ReservationRoomDTO>> GetRoomsForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null);

    /// <summary>
    /// Cancellation is split into with-fee and without-fee commands, each with its own request and
    /// result types.
    /// </summary>
    Task<DORLELIOResult<CancelReservationRoomWithFeeResultDTO>> CancelReservationRoomWithFeeAsync(CancelReservationRoomWithFeeRequestDTO request, string? cultureCode = null);
    
    Task<DORLELIOResult<CancelReservationRoomWithOutFeeResultDTO>> CancelReservationRoomWithOutFeeAsync(CancelReservationRoomWithOutFeeRequestDTO request, string? cultureCode = null);

    Task<DORLELIOResult<HandleNoShowResponseDTO>> HandleNoShowAsync(HandleNoShowRequestDTO request, string? cultureCode = null);

    /// <summary>
    /// The invoice and its reservation are both identified, so the invoice is addressed within a
    /// specific reservation.
    /// </summary>
    Task<DORLELIOResult<ReservationInvoiceModificationResultDTO>> ModifyClosedInvoiceAsync(Guid invoiceId, Guid reservationId, string? cultureCode = null);

    Task<DORLELIOResult<ReservationInvoiceCancellationResultDTO>> CancelInvoiceAsync(Guid invoiceId, Guid reservationId, string? cultureCode = null);
    
    Task<DORLELIOResult<ModifyReservationRoomResponseDTO>> ModifyReservationRoomAsync(ModifyReservationRoomRequestDTO request, string? cultureCode = null);
    
    Task<DORLELIOResult<AddReservationRoomResponseDTO>> AddReservationRoomAsync(AddReservationRoomRequestDTO request, string? cultureCode = null);

    Task<DORLELIOResult<AdjustStayingResponseDTO>> AdjustStayingAsync(AdjustStayingRequestDTO request, string? cultureCode = null);
    
    Task<DORLELIOResult<AssignRoomResponseDTO>> AssignRoomAsync(AssignRoomRequestDTO request);

    Task<DORLELIOResult<ChangeMarketCodeResponseDTO>> ChangeMarketCodeAsync(ChangeMarketCodeRequestDTO request);
    
    Task<DORLELIOResult<ChangeSourceCodeResponseDTO>> ChangeSourceCodeAsync(ChangeSourceCodeRequestDTO request);

    Task<DORLELIOResult<ChangeReservationNameResponseDTO>> ChangeReservationNameAsync(ChangeReservationNameRequestDTO request);
    
    Task<DORLELIOResult<ChangeReservationInfosResponseDTO>> ChangeReservationInfosAsync(ChangeReservationInfosRequestDTO request);

    Task<DORLELIOResult<ChangeReservationRoomInfosResponseDTO>> ChangeReservationRoomInfosAsync(ChangeReservationRoomInfosRequestDTO request);
    
    Task<DORLELIOResult<ChangeReservationRoomFilesResponseDTO>> ChangeReservationRoomFilesAsync(ChangeReservationRoomFilesRequestDTO request);

    Task<DORLELIOResult<UnionInvoicesOfReservationRoomsResponseDTO>> UnionInvoicesOfReservationRoomsAsync(UnionInvoicesOfReservationRoomsRequestDTO request, string? cultureCode = null);

    /// <summary>
    /// Returns only a bool with no result wrapper, so a false gives no failure detail.
    /// </summary>
    Task<bool> SentDocumentMail(Guid reservationId, DispatchSettingDTO dispatchSettingDTO);

    Task<DORLELIOResult<EditContactsFromRegistrationFormResponseDTO>> SaveRegistrationFormReservationRoomsAsync(RegistrationFormReservationDTO registrationFormReservation);

    /// <summary>
    /// Returns a reservation for registration form printing. Only reservations starting today and for given room will be returned. If multiple reservations match a list will be returned.
    /// </summary>
    Task<List<RegistrationFormReservationDTO>> GetReservationForRegistrationFormAsync(string deviceName, string? cultureCode = null);

    /// <summary>
    /// Looks up a single registration form by reservation id and returns null when none is found.
    /// </summary>
    Task<RegistrationFormReservationDTO?> GetRegistrationFormReservationByIdAsync(Guid reservationId, bool loadReferences = true, string? cultureCode = null);
    
    /// <summary>
    /// Takes one reservation id plus a list of per-room requests, and answers with a single result
    /// wrapper for the whole batch.
    /// </summary>
    Task<DORLELIOResult<AssignRoomToReservationRoomResponseDTO>> AssignRoomsToReservationRoomsAsync(Guid reservationId,
        List<AssignRoomToReservationRoomRequestDTO> requests);

    /// <summary>
    /// Takes no reservation data, only an optional culture code.
    /// </summary>
    Task<ReportRendererDTO> GenerateEmptyRegistrationFormReportAsync(string? cultureCode = null);
    
    Task<ReportRendererDTO> GenerateRegistrationFormDocuments(RegistrationFormReservationDTO registrationFormReservation, string? cultureCode = null);

    Task<DORLELIOResult<GenerateReceiptForReservationRoomResponseDTO>> GenerateReceiptForReservationRoomAsync(GenerateReceiptForReservationRoomRequestDTO request, string? cultureCode = null);
    
    /// <summary>
    /// The caller passes both the reservation id and a lastCheckDate DateTime, and the result is
    /// nullable.
    /// </summary>
    Task<RegistrationFormReservationUpdateDTO?> GetReservationRoomsUpdatedByRegistrationFormAsync(Guid reservationId, DateTime lastCheckDate);
    
    Task<DORLELIOResult<ChangeInvoiceItemsResponseDTO>> ChangeInvoiceItemsAsync(ChangeInvoiceItemsRequestDTO request);

    /// <summary>
    /// Returns a StringResultDTO rather than a DORLELIOResult, and takes the hotel id as well as
    /// the reservation id.
    /// </summary>
    Task<StringResultDTO> GetGuestAccountLink(Guid hotelId, Guid reservationId);

    Task<List<SentMessageDTO>> GetSentMessagesAsync(Guid reservationId);
    
    Task<DORLELIOResult<ChangeReservationDocumentSettingsResponseDTO>> ChangeReservationDocumentSettingsAsync(ChangeReservationDocumentSettingsRequestDTO request);
    
    Task<DORLELIOResult<ConfigureAutomaticDocumentsResponseDTO>> ConfigureAutomaticDocumentsAsync(ConfigureAutomaticDocumentsRequestDTO request);
    
    /// <summary>
    /// Request-based counterpart to GetSentMessagesAsync, wrapped in a DORLELIOResult.
    /// </summary>
    Task<DORLELIOResult<GetDispatchedMessagesForReservationResponseDTO>> GetDispatchedMessagesForReservationAsync(GetDispatchedMessagesForReservationRequestDTO request);
    
    /// <summary>
    /// This and the next two search commands share GetReservationsBySearchParametersResponseDTO as
    /// their response, and GetBySearchParametersForDateTimeAsync below does as well.
    /// </summary>
    Task<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>> GetCheckedInReservationsBySearchParametersAsync(GetCheckedInReservationsBySearchParametersRequestDTO request);

    Task<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>> GetBySearchParametersFromGivenReservationsAsync(GetReservationsBySearchParametersFromGivenReservationsRequestDTO request);

    Task<DORLELIOResult<AssignOrdererResponseDTO>> AssignOrdererAsync(AssignOrdererRequestDTO request);
    
    Task<DORLELIOResult<AssignKeyResponseDTO>> AssignKeyAsync(AssignKeyRequestDTO request);
    
    Task<DORLELIOResult<ReservationKeyInfoResponseDTO>> GetReservationKeyInfos(ReservationRoomKeyRequestDTO reservationRoomKeyrequest);
    
    Task<DORLELIOResult<AssignGuestsResponseDTO>> AssignGuestsAsync(AssignGuestsRequestDTO request);

    Task<DORLELIOResult<SetAsOptionResponseDTO>> SetAsOptionAsync(SetAsOptionRequestDTO request);

    Task<DORLELIOResult<BookResponseDTO>> BookAsync(BookRequestDTO request);

    Task<DORLELIOResult<OfferResponseDTO>> OfferAsync(OfferRequestDTO request);

    Task<DORLELIOResult<PutOnWaitingListResponseDTO>> PutOnWaitingListAsync(PutOnWaitingListRequestDTO request);

    /// <summary>
    /// Option lookups come in two forms, one per request shape, and each pairs with a
    /// BookReservationOption method below.
    /// </summary>
    Task<DORLELIOResult<GetAvailableOptionsResponseDTO>> GetAvailableOptionsAsync(GetAvailableOptionsRequestDTO request);
    
    Task<DORLELIOResult<GetAvailableOptionsFromAmountNightsResponseDTO>> GetAvailableOptionsFromAmountNightsAsync(GetAvailableOptionsFromAmountNightsRequestDTO request);
    
    /// <summary>
    /// Unlike other commands, these return the ReservationDTO itself inside the wrapper instead of
    /// a dedicated response DTO.
    /// </summary>
    Task<DORLELIOResult<ReservationDTO>> BookReservationOptionAsync(BookReservationOptionRequestDTO request);
    
    Task<DORLELIOResult<ReservationDTO>> BookReservationOptionFromAmountNightsAsync(BookReservationOptionFromAmountNightsRequestDTO request);

    Task<DORLELIOResult<ReadyForCheckinRoomCountResponseDTO>> ReadyForCheckinRoomCountAsync(ReadyForCheckinRoomCountRequestDTO request);

    Task<DORLELIOResult<ManuallyGuaranteeBookingResponseDTO>> ManuallyGuaranteeBookingAsync(ManuallyGuaranteeBookingRequestDTO request);

    /// <summary>
    /// A query wrapped in a DORLELIOResult, so the allowed or refused answer is read from the
    /// wrapper's value.
    /// </summary>
    Task<DORLELIOResult<IsStatusTransitionAllowedResponseDTO>> IsStatusTransitionAllowedAsync(IsStatusTransitionAllowedRequestDTO request);

    /// <summary>
    /// Single room lookup, nullable, with loadReferences defaulting to false.
    /// </summary>
    Task<ReservationRoomDTO?> GetReservationRoomByIdAsync(Guid reservationRoomId, bool loadReferences = false, string? cultureCode = null);
    
    Task<DORLELIOResult<WhyHasThisEmailNotBeenGeneratedResponseDTO>> WhyHasThisEmailNotBeenGeneratedAsync(WhyHasThisEmailNotBeenGeneratedRequestDTO request);

    Task<List<ReservationConditionFieldDTO>> GetConditionFieldsForReservationAsync(Guid reservationId, string? cultureCode = null);

    /// <summary>
    /// Reuses the ModifyReservationRoom request and response types, so the same DTOs drive both
    /// modify and split.
    /// </summary>
    Task<DORLELIOResult<ModifyReservationRoomResponseDTO>> SplitReservationRoomAsync(ModifyReservationRoomRequestDTO request, string? cultureCode = null);

    /// <summary>
    /// Returns the condition-field list directly, the same type that
    /// GetConditionFieldsForReservationAsync returns.
    /// </summary>
    Task<List<ReservationConditionFieldDTO>> AssignReservationConditionField(AssignConditionFieldDTO request);

    Task<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>> GetBySearchParametersForDateTimeAsync(GetReservationsBySearchParametersForDateTimeRequestDTO request);
}
