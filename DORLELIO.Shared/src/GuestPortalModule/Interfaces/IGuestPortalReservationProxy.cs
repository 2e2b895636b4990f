using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.GuestPortalModule.DTOs;

namespace DORLELIO.Shared.GuestPortalModule.Interfaces
{
    /// <summary>
    /// Contract the guest portal uses for reservations, invoices, contacts, rooms and hotel
    /// information. Most lookups return a list even when a single record is expected, so callers
    /// must handle an empty list.
    /// </summary>
    public interface IGuestPortalReservationProxy
    {
        /// <summary>
        /// Get Reservation by Reservation Number
        /// </summary>
        /// <param name="reservationNumber"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalCurrentReservationDTO>> GetReservationByNumber(string reservationNumber, string cultureCode = null);

        /// <summary>
        /// Get Reservation by Reservation Number
        /// </summary>
        /// <param name="reservationNumber"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalReservationDetailsDTO>> GetReservationDetailsByNumber(string reservationNumber, string cultureCode = null);

        /// <summary>
        /// Get Reservation Items by Reservation Number
        /// </summary>
        /// <param name="reservationNumber"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalReservationBookedItemDTO>> GetBookedItemsByReservationNumber(string reservationNumber, string cultureCode = null);

        /// <summary>
        /// Get Additionally Services
        /// </summary>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalReservationAdditionallyServiceDTO>> GetAvailableAdditionallyServices(string cultureCode = null);

        /// <summary>
        /// Get Invoicelist By Reservation Number
        /// </summary>
        /// <param name="reservationNumber"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalInvoiceDTO>> GetInvoicesByReservationNumber(string reservationNumber, string cultureCode = null);
        /// <summary>
        /// Get Contactlist By Reservation Number
        /// </summary>
        /// <param name="reservationNumber"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalContactDTO>> GetContactsByReservationNumber(string reservationNumber, string cultureCode = null);


        /// <summary>
        /// Get Room By Room Id
        /// </summary>
        /// <param name="roomId"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GuestPortalRoomDTO>> GetRoomByRoomId(Guid roomId, string cultureCode = null);
        /// <summary>
        /// Creates the New Invoice
        /// </summary>
        /// <param name="invoiceDTO"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<GuestPortalInvoiceDTO> CreateNewInvoice(GuestPortalInvoiceDTO invoiceDTO, string cultureCode = null);

        /// <summary>
        /// Adds the Article
        /// </summary>
        /// <param name="serviceDTO"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<GuestPortalReservationAdditionallyServiceDTO> AddArticle(GuestPortalReservationAdditionallyServiceDTO serviceDTO, string cultureCode = null);

        /// <summary>
        /// Get the Hotel Information Items by Hotel Id
        /// </summary>
        /// <param name="hotelId"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>

        public Task<List<HotelInformationItemDTO>> GetHotelInformationItem(Guid hotelId, string cultureCode = null);

        /// <summary>
        /// Returns the files belonging to a hotel; the culture code, when null, is left to the
        /// implementation.
        /// </summary>
        public Task<List<GuestPortalFileDTO>> GetFilesByHotelId(Guid hotelId, string cultureCode = null);


        /// <summary>
        /// The type is fully qualified here, while the declaration further down uses the short name
        /// ReservationRoomDTO; both resolve through the reservation DTO namespace imported above.
        /// </summary>
        public Task<List<Core.DTOs.ReservationModule.Reservations.ReservationRoomDTO>> GetReservationRoomByReservationRoomId(Guid reservationRoomId, string cultureCode = null);

        /// <summary>
        /// The parameter is named reservationId, but the method name says the lookup is by
        /// reservation room id.
        /// </summary>
        public Task<List<GuestPortalInvoiceItemDTO>> GetInvoiceItemsByReservationRoomId(Guid reservationId, string cultureCode = null);

        /// <summary>
        /// Returns article information for the invoice items of one reservation room.
        /// </summary>
        public Task<List<InvoiceArticleInformationDTO>> GetInvoiceArticleInformation(Guid reservationroomId, string cultureCode = null);

        /// <summary>
        /// Returns all reservation rooms of a reservation as a list, which can be empty.
        /// </summary>
        public Task<List<ReservationRoomDTO>> GetReservationRoomByReservationId(Guid reservationId, string cultureCode = null);
        /// <summary>
        /// Returns hotel information for one hotel; compare GetHotelInformationItem, which returns
        /// the individual items instead.
        /// </summary>
        public Task<List<HotelInformationDTO>> GetHotelInformation(Guid hotelId, string cultureCode = null);

        /// <summary>
        /// Returns reservation info records for one reservation id.
        /// </summary>
        public Task<List<ReservationInfoDTO>> GetReservationInfoByReservationId(Guid reservationId, string cultureCode = null);

        /// <summary>
        /// Returns the daily prices stored for a reservation, using the pricing DTO imported from
        /// the pricing system.
        /// </summary>
        public Task<List<DailyPricesV2DTO>> GetdailyPricesV2(Guid reservationId, string cultureCode = null);
        /// <summary>
        /// Save the Reservation Addreses
        /// </summary>
        /// <param name="guestId"></param>
        /// <param name="guests"></param>
        /// <returns></returns>
        public Task<bool> SaveReservationAddresses(Guid guestId, GuestPortalContactDTO guests);

        /// <summary>
        /// Save an exsiting InvoiceDTOs NewInvoiceContactId.
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public Task<bool> SaveNewInvoiceContactId(Guid invoiceId, GuestPortalInvoiceDTO invoice);

        /// <summary>
        /// Change an exisiting Invoice to an existing invoiceitem.
        /// </summary>
        /// <param name="invoiceitemId"></param>
        /// <param name="invoiceitem"></param>
        /// <returns></returns>
        public Task<bool> ChangeInvoiceItemInvoice(Guid invoiceitemId, GuestPortalInvoiceItemDTO invoiceitem);
        /// <summary>
        /// Same result type as GetReservationByNumber, looked up by id instead of by reservation
        /// number.
        /// </summary>
        public Task<List<GuestPortalCurrentReservationDTO>> GetReservationByReservationId(Guid reservationId, string cultureCode = null);
        /// <summary>
        /// Returns guest account settings for a hotel, using the client settings DTO imported from
        /// the administration module.
        /// </summary>
        public Task<List<GuestAccountSettingsDTO>> GetGuestAccountSettingsByhotelId(Guid hotelId, string cultureCode = null);
    }
}
