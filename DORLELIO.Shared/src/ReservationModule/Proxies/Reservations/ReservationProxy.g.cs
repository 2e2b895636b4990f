using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.DTOs.ReportTemplates;
using DORLELIO.Shared.Core.DTOs.ReservationModule.CheckIn;
using DORLELIO.Shared.Core.DTOs.ReservationModule.CheckOut;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.Shared;
using System.Globalization;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DetermineNeededRoomUpgradeRequestDTO = DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.RoomSearch.DetermineNeededRoomUpgradeRequestDTO;

namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations
{
    /// <summary>
    /// Business Object Proxy for Reservation entity - Client side access
    /// </summary>
    public class ReservationProxy : DORLELIOProxyBase<ReservationDTO>, IReservationProxy
    {
        public override string Controller { get; set; } = "reservation/Reservations";

        private readonly IPMSApiClient apiClient;

        public ReservationProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        public async Task<ReservationDTO> CreateReservationAsync(ReservationDTO reservation, string cultureCode = null)
        {
            return await apiClient.PostAsync<ReservationDTO>(reservation, Controller, "CreateReservation", cultureCode);
        }

        public async Task<ReservationDTO> UpdateReservationAsync(ReservationDTO reservation, string cultureCode = null)
        {
            return await apiClient.PostAsync<ReservationDTO>(reservation, Controller, "UpdateReservation", cultureCode);
        }

        public async Task<DORLELIOResult<DeleteReservationRoomResponseDTO>> DeleteReservationRoomAsync(DeleteReservationRoomRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<DeleteReservationRoomResponseDTO>>(request, Controller, "DeleteReservationRoom", null);
        }

        public async Task<DORLELIOResult<DeleteReservationResponseDTO>> DeleteReservationAsync(DeleteReservationRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<DeleteReservationResponseDTO>>(request, Controller, "DeleteReservation", null);
        }

        public async Task<ReservationUpdateDTO> UpdateBookedRoomAndDate(ReservationUpdateDTO reservationUpdate)
        {
            return await apiClient.PostAsync<ReservationUpdateDTO>(reservationUpdate, Controller, "UpdateBookedRoomAndDate");
        }
    public async Task<ReservationDTO> SaveAsync(ReservationDTO entityDTO, string cultureCode = null)
    {
        return await apiClient.PostAsync<ReservationDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
    }
    public async Task<ReservationDTO> GetByReservationRoomIdAsync(Guid entityId, bool loadReferences = true, string cultureCode = null)
    {
        return await apiClient.GetByIdAsync<ReservationDTO>(entityId, Controller, "GetByReservationRoomId", loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetAllNoneTempAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationDTO>(Controller, "GetAllNoneTemp", skip, take, loadReferences, cultureCode);
    }
    public async Task<List<ReservationViewDTO>> GetAllNoneTempSummaryAsync(int? skip = null, int? take = null, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationViewDTO>(Controller, "GetAllNoneTempSummary", skip, take, false, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForArrivingGuestsAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null, DateOnly? date = null)
    {
        string url = date.HasValue ? $"GetForArrivingGuests/{date.Value:yyyy-MM-dd}" : "GetForArrivingGuests";
        return await apiClient.GetAsync<ReservationDTO>(Controller, url, skip, take, loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForReservationNumberAsync(int reservationNumber, bool loadReferences = true, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationDTO>(Controller, $"GetForReservationNumber/{reservationNumber}", null, null, loadReferences, cultureCode);
    }
    public async Task<bool> SentDocumentMail(Guid reservationId, DispatchSettingDTO dispatchSettingDTO)
    {
        return await apiClient.PutAsync<bool>(reservationId, dispatchSettingDTO, Controller, "SendMail");
    }
    public async Task<List<ReservationDTO>> GetForCompletedReservationAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationDTO>(Controller, "GetForCompletedReservations", skip, take, loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForLeavingGuestsAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null, DateOnly? date = null)
    {
        string url = date.HasValue ? $"GetForLeavingGuests/{date.Value:yyyy-MM-dd}" : "GetForLeavingGuests";
        return await apiClient.GetAsync<ReservationDTO>(Controller, url, skip, take, loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForWaitingListAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationDTO>(Controller, "GetForWaitingList", skip, take, loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string cultureCode = null)
    {
        return await apiClient.GetForAsync<ReservationDTO>(Controller, "range/" + start.ToString("yyyy-MM-dd") + "/" + end.ToString("yyyy-MM-dd"), cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForDateRangeAndRoomIdAsync(DateOnly start, DateOnly end, Guid roomId, string cultureCode = null)
    {
        return await apiClient.GetForAsync<ReservationDTO>(Controller, $"range/{roomId}/{start.ToString("yyyy-MM-dd")}/{end.ToString("yyyy-MM-dd")}", cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForGuestsInHouseAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationDTO>(Controller, "GetForGuestsInHouse", skip, take, loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetForRhythmAsync(Guid rhythmId, int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationDTO>(Controller, $"rhythm/{rhythmId}", skip, take, loadReferences, cultureCode);
    }
    public async Task<ReservationDTO> SetReservationStatus(Guid reservationId, ReservationStatus reservationStatus)
    {
        return await apiClient.PostAsync<ReservationDTO>(reservationId, Controller, $"SetReservationStatus/{reservationStatus}");
    }
    public async Task<ReservationDTO> SetStatusOnReservation(Guid reservationId, Guid roomId, ReservationRoomStatus reservationRoomStatus)
    {
        return await apiClient.PostAsync<ReservationDTO>(reservationId, Controller, $"SetStatusOnReservation/{roomId}/{reservationRoomStatus}");
    }
    public async Task<List<ReservationDTO>> GetForSearchParametersAsync(string[] searchParameters, DateOnly plannedArrivalDateFrom, DateOnly plannedArrivalDateTo, bool loadReferences = true, string cultureCode = null)
    {
        var searchParametersString = $"GetForSearchParameters/{plannedArrivalDateFrom:yyyy-MM-dd}/{plannedArrivalDateTo:yyyy-MM-dd}?searchParameters=";
        searchParametersString += string.Join("&searchParameters=", searchParameters);

        return await apiClient.GetAsync<ReservationDTO>(Controller, searchParametersString, null, null, loadReferences, cultureCode);
    }
    public async Task<List<ReservationDTO>> GetCheckedInForSearchParametersAsync(string[] searchParameters, bool loadReferences = true, string cultureCode = null)
    {
        var searchParametersString = $"GetCheckedInForSearchParameters?searchParameters=";
        searchParametersString += string.Join("&searchParameters=", searchParameters);

        return await apiClient.GetAsync<ReservationDTO>(Controller, searchParametersString, null, null, loadReferences, cultureCode);
    }
        public async Task<DORLELIOResult<CheckInResultDTO>> SetCheckInAsync(Guid reservationRoomId, DateTime arrivalDate)
        {
           

           return await apiClient.PostAsync<DORLELIOResult<CheckInResultDTO>>(null, Controller, $"SetCheckIn/{reservationRoomId}?arrivalDate={arrivalDate.ToString("s", CultureInfo.InvariantCulture)}");
       }

        public async Task<DORLELIOResult<CheckOutResponseDTO>> SetCheckOut(CheckOutRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<CheckOutResponseDTO>>(request, Controller, "SetCheckOut");
        }

        public async Task<DORLELIOResult<AddArticlesToReservationRoomResponseDTO>> AddArticlesToReservationRoomAsync(Guid reservationRoomId, List<Guid> articleIds)
        {
            return await apiClient.PostAsync<DORLELIOResult<AddArticlesToReservationRoomResponseDTO>>(articleIds, Controller, $"AddArticlesToReservationRoom/{reservationRoomId}");
        }
        public async Task<List<ReservationRoomDTO>> GetRoomsForDateRangeAsync(DateOnly start, DateOnly end, string cultureCode = null)
    {
        return await apiClient.GetAsync<ReservationRoomDTO>("reservation/ReservationRooms", $"GetForDateRangeAsync/range/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}", cultureCode: cultureCode);
    }

        public async Task<DORLELIOResult<ReservationInvoiceCancellationResultDTO>> CancelInvoiceAsync(Guid invoiceId, Guid reservationId, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<ReservationInvoiceCancellationResultDTO>>(null, Controller, $"CancelInvoice/{invoiceId}/{reservationId}", cultureCode);
        }

        public async Task<DORLELIOResult<ReservationInvoiceModificationResultDTO>> ModifyClosedInvoiceAsync(Guid invoiceId, Guid reservationId, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<ReservationInvoiceModificationResultDTO>>(null, Controller, $"ModifyClosedInvoice/{invoiceId}/{reservationId}", cultureCode);
        }

        public async Task<DORLELIOResult<CancelReservationRoomWithOutFeeResultDTO>> CancelReservationRoomWithOutFeeAsync(CancelReservationRoomWithOutFeeRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<CancelReservationRoomWithOutFeeResultDTO>>(request, Controller, "CancelReservationRoomWithOutFee", cultureCode);
        }

        public async Task<DORLELIOResult<CancelReservationRoomWithFeeResultDTO>> CancelReservationRoomWithFeeAsync(CancelReservationRoomWithFeeRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<CancelReservationRoomWithFeeResultDTO>>(request, Controller, "CancelReservationRoomWithFee", cultureCode);
        }

        public async Task<DORLELIOResult<HandleNoShowResponseDTO>> HandleNoShowAsync(HandleNoShowRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<HandleNoShowResponseDTO>>(request, Controller, "HandleNoShow", cultureCode);
        }

        public async Task<DORLELIOResult<ModifyReservationRoomResponseDTO>> ModifyReservationRoomAsync(ModifyReservationRoomRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<ModifyReservationRoomResponseDTO>>(request, Controller, "ModifyReservationRoom", cultureCode);
        }

        public async Task<DORLELIOResult<AddReservationRoomResponseDTO>> AddReservationRoomAsync(AddReservationRoomRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<AddReservationRoomResponseDTO>>(request, Controller, "AddReservationRoom", cultureCode);
        }

        public async Task<DORLELIOResult<UnionInvoicesOfReservationRoomsResponseDTO>> UnionInvoicesOfReservationRoomsAsync(UnionInvoicesOfReservationRoomsRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<UnionInvoicesOfReservationRoomsResponseDTO>>(request, Controller, "UnionInvoicesOfReservationRooms", cultureCode);
        }

        public async Task<List<StayOverDTO>> GetInHouseReservationsForDashboardAsync(string cultureCode = null)
        {
            return await apiClient.GetAsync<StayOverDTO>(Controller, "GetInHouseReservationsForDashboard", cultureCode: cultureCode);
        }

        public async Task<List<CheckOutDTO>> GetLeavingReservationsForDashboardAsync(DateOnly date, string cultureCode = null)
        {
            return await apiClient.GetAsync<CheckOutDTO>(Controller, $"GetLeavingReservationsForDashboard/{date:yyyy-MM-dd}", cultureCode: cultureCode);
        }

        public async Task<List<CheckInDTO>> GetReservationsForDashboardTickerAsync(DateOnly date, string cultureCode = null)
        {
            return await apiClient.GetAsync<CheckInDTO>(Controller, $"GetReservationsForDashboardTickerAsync/{date:yyyy-MM-dd}", cultureCode: cultureCode);
        }
        public async Task<DORLELIOResult<AdjustStayingResponseDTO>> AdjustStayingAsync(AdjustStayingRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<AdjustStayingResponseDTO>>(request, Controller, "AdjustStaying", cultureCode: cultureCode);
        }
        public async Task<DORLELIOResult<AssignRoomResponseDTO>> AssignRoomAsync(AssignRoomRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<AssignRoomResponseDTO>>(request, Controller, "AssignRoom");
        }

        public async Task<DORLELIOResult<EditContactsFromRegistrationFormResponseDTO>> SaveRegistrationFormReservationRoomsAsync(RegistrationFormReservationDTO registrationFormReservation)
        {
            return await apiClient.PostAsync<DORLELIOResult<EditContactsFromRegistrationFormResponseDTO>>(registrationFormReservation, Controller, "SaveRegistrationFormReservationRooms");
        }

        public async Task<List<RegistrationFormReservationDTO>> GetReservationForRegistrationFormAsync(string registrationCode, string cultureCode = null)
        {
            return await apiClient.GetAsync<RegistrationFormReservationDTO>(Controller, "GetReservationForRegistrationForm/" + registrationCode, cultureCode: cultureCode);
        }

        public async Task<RegistrationFormReservationDTO> GetRegistrationFormReservationByIdAsync(Guid reservationId, bool loadReferences = true, string cultureCode = null)
        {
            return await apiClient.GetByIdAsync<RegistrationFormReservationDTO>(reservationId, Controller, "GetRegistrationFormReservationById", cultureCode: cultureCode, loadReferences: false);
        }

        public async Task<DORLELIOResult<AssignRoomToReservationRoomResponseDTO>> AssignRoomsToReservationRoomsAsync(Guid reservationId, List<AssignRoomToReservationRoomRequestDTO> requests)
        {
            return await apiClient.PostAsync<DORLELIOResult<AssignRoomToReservationRoomResponseDTO>>(requests, Controller, $"AssignRoomsToReservationRooms/{reservationId}");
        }

        public async Task<ReportRendererDTO> GenerateEmptyRegistrationFormReportAsync(string cultureCode = null)
        {
            return await apiClient.PostAsync<ReportRendererDTO>(null, Controller, $"GenerateEmptyRegistrationFormReport", cultureCode: cultureCode);
        }

        public async Task<ReportRendererDTO> GenerateRegistrationFormDocuments(RegistrationFormReservationDTO registrationFormReservation, string cultureCode = null)
        {
            return await apiClient.PostAsync<ReportRendererDTO>(registrationFormReservation, Controller, $"GenerateRegistrationFormDocuments", cultureCode: cultureCode);
        }

        public async Task<DORLELIOResult<GenerateReceiptForReservationRoomResponseDTO>> GenerateReceiptForReservationRoomAsync(GenerateReceiptForReservationRoomRequestDTO request, string cultureCode = null)
        {
            return await apiClient.PostAsync<DORLELIOResult<GenerateReceiptForReservationRoomResponseDTO>>(request, Controller, "GenerateReceiptForReservationRoom", cultureCode: cultureCode);
        }

        public async Task<DORLELIOResult<ChangeMarketCodeResponseDTO>> ChangeMarketCodeAsync(ChangeMarketCodeRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeMarketCodeResponseDTO>>(request, Controller, "ChangeMarketCode");
        }

        public async Task<DORLELIOResult<ChangeSourceCodeResponseDTO>> ChangeSourceCodeAsync(ChangeSourceCodeRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeSourceCodeResponseDTO>>(request, Controller, "ChangeSourceCode");
        }

        public async Task<DORLELIOResult<ChangeReservationRoomInfosResponseDTO>> ChangeReservationRoomInfosAsync(ChangeReservationRoomInfosRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeReservationRoomInfosResponseDTO>>(request, Controller, "ChangeReservationRoomInfos");
        }

        public async Task<DORLELIOResult<ChangeReservationInfosResponseDTO>> ChangeReservationInfosAsync(ChangeReservationInfosRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeReservationInfosResponseDTO>>(request, Controller, "ChangeReservationInfos");
        }

        public async Task<DORLELIOResult<ChangeReservationRoomFilesResponseDTO>> ChangeReservationRoomFilesAsync(ChangeReservationRoomFilesRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeReservationRoomFilesResponseDTO>>(request, Controller, "ChangeReservationRoomFiles");
        }

        public async Task<List<DORLELIOResult<CheckInResultDTO>>> CheckInRoomsAsync(IEnumerable<Guid> reservationRoomIds)
        {
            return await apiClient.PostAsync<List<DORLELIOResult<CheckInResultDTO>>>(reservationRoomIds, Controller, "CheckInRooms");
        }

        public async Task<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>> CreateKeyForReservationRoomAsync(CreateKeyForReservationRoomRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<CreateKeyForReservationRoomResponseDTO>>(request, Controller, "CreateKeyForReservationRoom");
        }

        public async Task<RegistrationFormReservationUpdateDTO> GetReservationRoomsUpdatedByRegistrationFormAsync(Guid reservationId, DateTime lastCheckDate)
        {
            return await apiClient.GetByIdAsync<RegistrationFormReservationUpdateDTO>(null, Controller,
                $"GetReservationRoomsUpdatedByRegistrationForm/{reservationId}/{lastCheckDate:yyyy-MM-dd HH:mm:ss.fff}");
        }

        public async Task<DORLELIOResult<ChangeInvoiceItemsResponseDTO>> ChangeInvoiceItemsAsync(ChangeInvoiceItemsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeInvoiceItemsResponseDTO>>(request, Controller, "ChangeInvoiceItems");
        }

        public async Task<StringResultDTO> GetGuestAccountLink(Guid hotelId, Guid reservationId)
        {
            return await apiClient.GetByIdAsync<StringResultDTO>(null, Controller, $"GetGuestAccountLink/{hotelId}/{reservationId}");
        }

        public async Task<List<SentMessageDTO>> GetSentMessagesAsync(Guid reservationId)
        {
            return await apiClient.GetAsync<SentMessageDTO>(Controller, $"GetSentMessages/{reservationId}");
        }

        public async Task<DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO>> ConfigureAutomaticInvoiceProcessingAsync(ConfigureAutomaticInvoiceProcessingRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO>>(request, Controller, "ConfigureAutomaticInvoiceProcessing");
        }

        public async Task<DORLELIOResult<ChangeReservationRoomOptionsResponseDTO>> ChangeReservationRoomOptionsAsync(ChangeReservationRoomOptionsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeReservationRoomOptionsResponseDTO>>(request, Controller, "ChangeReservationRoomOptions");
        }

        public async Task<DORLELIOResult<ConfigureAutomaticPaymentResponseDTO>> ConfigureAutomaticPaymentAsync(ConfigureAutomaticPaymentRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ConfigureAutomaticPaymentResponseDTO>>(request, Controller, "ConfigureAutomaticPayment");
        }

        public async Task<DORLELIOResult<ChangeReservationNameResponseDTO>> ChangeReservationNameAsync(ChangeReservationNameRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeReservationNameResponseDTO>>(request, Controller, "ChangeReservationName");
        }

        public async Task<DORLELIOResult<ChangeReservationDocumentSettingsResponseDTO>> ChangeReservationDocumentSettingsAsync(ChangeReservationDocumentSettingsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ChangeReservationDocumentSettingsResponseDTO>>(request, Controller, "ChangeReservationDocumentSettings");
        }

        public async Task<DORLELIOResult<ConfigureAutomaticDocumentsResponseDTO>> ConfigureAutomaticDocumentsAsync(ConfigureAutomaticDocumentsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ConfigureAutomaticDocumentsResponseDTO>>(request, Controller, "ConfigureAutomaticDocuments");
        }

        public async Task<DORLELIOResult<ManuallySendMessageResponseDTO>> ManuallySendMessage(ManuallySendMessageRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ManuallySendMessageResponseDTO>>(request, Controller, "ManuallySendMessage");
        }
        public async Task<DORLELIOResult<GetDispatchedMessagesForReservationResponseDTO>> GetDispatchedMessagesForReservationAsync(GetDispatchedMessagesForReservationRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<GetDispatchedMessagesForReservationResponseDTO>>(request, Controller, "GetDispatchedMessagesForReservation");
        }

        public async Task<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>> GetCheckedInReservationsBySearchParametersAsync(GetCheckedInReservationsBySearchParametersRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>>(request, Controller, "GetCheckedInReservationsBySearchParameters");
        }

        public async Task<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>> GetBySearchParametersFromGivenReservationsAsync(GetReservationsBySearchParametersFromGivenReservationsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>>(request, Controller, "GetBySearchParametersFromGivenReservations");
        }

        public async Task<DORLELIOResult<AssignGuestsResponseDTO>> AssignGuestsAsync(AssignGuestsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<AssignGuestsResponseDTO>>(request, Controller, "AssignGuests");
        }
        public async Task<DORLELIOResult<SetAsOptionResponseDTO>> SetAsOptionAsync(SetAsOptionRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<SetAsOptionResponseDTO>>(request, Controller, "SetAsOption");
        }
        public async Task<DORLELIOResult<BookResponseDTO>> BookAsync(BookRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<BookResponseDTO>>(request, Controller, "Book");
        }
        public async Task<DORLELIOResult<OfferResponseDTO>> OfferAsync(OfferRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<OfferResponseDTO>>(request, Controller, "Offer");
        }
        public async Task<DORLELIOResult<PutOnWaitingListResponseDTO>> PutOnWaitingListAsync(PutOnWaitingListRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<PutOnWaitingListResponseDTO>>(request, Controller, "PutOnWaitingList");
        }
        public async Task<DORLELIOResult<GetAvailableOptionsResponseDTO>> GetAvailableOptionsAsync(GetAvailableOptionsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<GetAvailableOptionsResponseDTO>>(request, Controller, "GetAvailableOptions");
        }
        public async Task<DORLELIOResult<GetAvailableOptionsFromAmountNightsResponseDTO>> GetAvailableOptionsFromAmountNightsAsync(GetAvailableOptionsFromAmountNightsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<GetAvailableOptionsFromAmountNightsResponseDTO>>(request, Controller, "GetAvailableOptionsFromAmountNights");
        }
        public async Task<DORLELIOResult<ReservationDTO>> BookReservationOptionAsync(BookReservationOptionRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ReservationDTO>>(request, Controller, "BookReservationOption");
        }
        public async Task<DORLELIOResult<ReservationDTO>> BookReservationOptionFromAmountNightsAsync(BookReservationOptionFromAmountNightsRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ReservationDTO>>(request, Controller, "BookReservationOptionFromAmountNights");
        }
        public async Task<DORLELIOResult<ReadyForCheckinRoomCountResponseDTO>> ReadyForCheckinRoomCountAsync(ReadyForCheckinRoomCountRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ReadyForCheckinRoomCountResponseDTO>>(request, Controller, "ReadyForCheckinRoomCount");
        }
        public async Task<DORLELIOResult<AssignOrdererResponseDTO>> AssignOrdererAsync(AssignOrdererRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<AssignOrdererResponseDTO>>(request, Controller, "AssignOrderer");
        }
        public async Task<DORLELIOResult<AssignKeyResponseDTO>> AssignKeyAsync(AssignKeyRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<AssignKeyResponseDTO>>(request, Controller, "AssignKey");
        }
        public async Task<DORLELIOResult<ReservationKeyInfoResponseDTO>> GetReservationKeyInfos(ReservationRoomKeyRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ReservationKeyInfoResponseDTO>>(request, Controller, "GetReservationKeyInfos");
        }
        public async Task<DORLELIOResult<ManuallyGuaranteeBookingResponseDTO>> ManuallyGuaranteeBookingAsync(ManuallyGuaranteeBookingRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<ManuallyGuaranteeBookingResponseDTO>>(request, Controller, "ManuallyGuaranteeBooking");
        }
        public async Task<DORLELIOResult<IsStatusTransitionAllowedResponseDTO>> IsStatusTransitionAllowedAsync(IsStatusTransitionAllowedRequestDTO request)
        {
            return await apiClient.PostAsync<DORLELIOResult<IsStatusTransitionAllowedResponseDTO>>(request, Controller, "IsStatusTransitionAllowed");
        }
        public async Task<ReservationRoomDTO> GetReservationRoomByIdAsync(Guid reservationRoomId, bool loadReferences = false, string? cultureCode = null)
        {
            return await apiClient.GetByIdAsync<ReservationRoomDTO>(reservationRoomId, Controller, "GetReservationRoomByIdAsync", loadReferences, cultureCode);
        }

    public async Task<DORLELIOResult<WhyHasThisEmailNotBeenGeneratedResponseDTO>> WhyHasThisEmailNotBeenGeneratedAsync(WhyHasThisEmailNotBeenGeneratedRequestDTO request)
    {
        return await apiClient.PostAsync<DORLELIOResult<WhyHasThisEmailNotBeenGeneratedResponseDTO>>(request, Controller, "WhyHasThisEmailNotBeenGenerated");
    }
    public async Task<List<ReservationConditionFieldDTO>> GetConditionFieldsForReservationAsync(Guid reservationId, string cultureCode = null)
    {
      return await apiClient.GetByIdAsync<List<ReservationConditionFieldDTO>>(reservationId, Controller, "GetConditionFieldsForReservationAsync", true, cultureCode);
    }

    public async Task<List<ReservationConditionFieldDTO>> AssignReservationConditionField(AssignConditionFieldDTO request) => await apiClient.PostAsync<List<ReservationConditionFieldDTO>>(request, Controller, "AssignConditionFields");
    public async Task<DORLELIOResult<ModifyReservationRoomResponseDTO>> SplitReservationRoomAsync(ModifyReservationRoomRequestDTO request, string cultureCode = null)
    {
        return await apiClient.PostAsync<DORLELIOResult<ModifyReservationRoomResponseDTO>>(request, Controller, "SplitReservationRoom", cultureCode);
    }

    public async Task<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>> GetBySearchParametersForDateTimeAsync(GetReservationsBySearchParametersForDateTimeRequestDTO request)
    {
        return await apiClient.PostAsync<DORLELIOResult<GetReservationsBySearchParametersResponseDTO>>(request, Controller, "GetBySearchParametersAndArrivalDateRange");
    }
  }
}
