/*
 * Sends the guest portal's reservation requests to the server through the injected PMS API client,
 * all under the route held in Controller. Read methods build an action path from an action name,
 * usually plus a reservation number or Guid. They pass the optional culture code along and return
 * the list GetForAsync yields, even where a single item is expected. Write methods send a DTO
 * either to PutAsync with an id and an action name, or to PostAsync with an action name and
 * culture code, and return what the client returns.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.GuestPortalModule.DTOs;
using DORLELIO.Shared.GuestPortalModule.Interfaces;

namespace DORLELIO.Shared.GuestPortalModule.Proxies;

public class GuestPortalReservationProxy : DORLELIOProxyBase<GuestPortalCurrentReservationDTO>, IGuestPortalReservationProxy
{
    /// <summary>
    /// The same client passed to the base constructor, kept here for the request methods to call.
    /// </summary>
    private readonly IPMSApiClient client;
    /// <summary>
    /// Every method reads this at call time, so assigning another value sends all later requests to
    /// that route.
    /// </summary>
    public override string Controller { get; set; } = "Guestportal/GuestPortalReservations";

    public GuestPortalReservationProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    /// <summary>
    /// The number is appended after a slash, so "1042" requests GetReservationByNumber/1042. The
    /// reservation comes back inside a list.
    /// </summary>
    public async Task<List<GuestPortalCurrentReservationDTO>> GetReservationByNumber(string reservationNumber, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalCurrentReservationDTO>(this.Controller, "GetReservationByNumber/" + reservationNumber, cultureCode);
    }

    public async Task<List<GuestPortalReservationDetailsDTO>> GetReservationDetailsByNumber(string reservationNumber, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalReservationDetailsDTO>(this.Controller, "GetReservationDetailsByNumber/" + reservationNumber, cultureCode);
    }

    public async Task<List<GuestPortalReservationBookedItemDTO>> GetBookedItemsByReservationNumber(string reservationNumber, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalReservationBookedItemDTO>(this.Controller, "GetBookedItemsByReservationNumber/" + reservationNumber, cultureCode);
    }

    public async Task<List<GuestPortalReservationAdditionallyServiceDTO>> GetAdditionallyServicesByReservationNumber(string reservationNumber, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalReservationAdditionallyServiceDTO>(this.Controller, "GetAdditionallyServicesByReservationNumber/" + reservationNumber, cultureCode);
    }

    /// <summary>
    /// The only read without an id or number segment, so the action name alone forms the path.
    /// </summary>
    public async Task<List<GuestPortalReservationAdditionallyServiceDTO>> GetAvailableAdditionallyServices(string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalReservationAdditionallyServiceDTO>(this.Controller, "GetAvailableAdditionallyServices", cultureCode);
    }

    public async Task<List<GuestPortalInvoiceDTO>> GetInvoicesByReservationNumber(string reservationNumber, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalInvoiceDTO>(this.Controller, "GetInvoicesByReservationNumber/" + reservationNumber, cultureCode);
    }

    public async Task<List<GuestPortalContactDTO>> GetContactsByReservationNumber(string reservationNumber, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalContactDTO>(this.Controller, "GetContactsByReservationNumber/" + reservationNumber, cultureCode);
    }

    /// <summary>
    /// Guid interpolation uses the default hyphenated form, so the path is GetRoomByRoomId/
    /// followed by 36 characters. One room still arrives as a list.
    /// </summary>
    public async Task<List<GuestPortalRoomDTO>> GetRoomByRoomId(Guid roomId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalRoomDTO>(this.Controller, $"GetRoomByRoomId/{roomId}", cultureCode);
    }

    /// <summary>
    /// Shares the hotel id segment pattern with GetHotelInformation but targets a separate action
    /// and returns item DTOs.
    /// </summary>
    public async Task<List<HotelInformationItemDTO>> GetHotelInformationItem(Guid hotelId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<HotelInformationItemDTO>(this.Controller, $"GetHotelInformationItem/{hotelId}", cultureCode);
    }

    public async Task<List<HotelInformationDTO>> GetHotelInformation(Guid hotelId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<HotelInformationDTO>(this.Controller, $"GetHotelInformation/{hotelId}", cultureCode);
    }

    public async Task<List<GuestPortalFileDTO>> GetFilesByHotelId(Guid hotelId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalFileDTO>(this.Controller, $"GetFilesByHotelId/{hotelId}", cultureCode);
    }

    public async Task<List<GuestPortalInvoiceItemDTO>> GetInvoiceItemsByReservationRoomId(Guid reservationId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalInvoiceItemDTO>(this.Controller, $"GetInvoiceItemsByReservationRoomId/{reservationId}", cultureCode);
    }

    public async Task<List<ReservationRoomDTO>> GetReservationRoomByReservationId(Guid reservationId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<ReservationRoomDTO>(this.Controller, $"GetReservationRoomByReservationId/{reservationId}", cultureCode);
    }

    public async Task<List<InvoiceArticleInformationDTO>> GetInvoiceArticleInformation(Guid reservationroomId, string? cultureCode = null)
    {
        return await client.GetForAsync<InvoiceArticleInformationDTO>(Controller, $"GetInvoiceArticleInformation/{reservationroomId}", cultureCode);
    }

    public async Task<List<ReservationInfoDTO>> GetReservationInfoByReservationId(Guid reservationId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<ReservationInfoDTO>(Controller, $"GetReservationInfoByReservationId/{reservationId}", cultureCode);
    }

    /// <summary>
    /// The action segment is sent exactly as spelled here, lowercase d included.
    /// </summary>
    public async Task<List<DailyPricesV2DTO>> GetdailyPricesV2(Guid reservationId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<DailyPricesV2DTO>(Controller, $"GetdailyPricesV2/{reservationId}", cultureCode);
    }

    /// <summary>
    /// Sends the contact with guestId to the PutAsync action and returns the client's bool result.
    /// The contact's own Id is not read here.
    /// </summary>
    public async Task<bool> SaveReservationAddresses(Guid guestId, GuestPortalContactDTO guests)
    {
        return await this.client.PutAsync<bool>(guestId, guests, Controller, "PutAsync");
    }

    /// <summary>
    /// The same PUT pattern against PutInvoiceContactId. The whole invoice is sent, with invoiceId
    /// passed separately.
    /// </summary>
    public async Task<bool> SaveNewInvoiceContactId(Guid invoiceId, GuestPortalInvoiceDTO invoice)
    {
        return await this.client.PutAsync<bool>(invoiceId, invoice, Controller, "PutInvoiceContactId");
    }

    /// <summary>
    /// PUT to PutInvoiceItem with the item and its id. Unlike the reads, none of the three PUT
    /// calls passes a culture code.
    /// </summary>
    public async Task<bool> ChangeInvoiceItemInvoice(Guid invoiceitemId, GuestPortalInvoiceItemDTO invoiceitem)
    {
        return await this.client.PutAsync<bool>(invoiceitemId, invoiceitem, Controller, "PutInvoiceItem");
    }

    /// <summary>
    /// Fetches the same DTO type as GetReservationByNumber, keyed by the reservation's Guid instead
    /// of its number string.
    /// </summary>
    public async Task<List<GuestPortalCurrentReservationDTO>> GetReservationByReservationId(Guid reservationId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestPortalCurrentReservationDTO>(this.Controller, $"GetReservationByReservationId/{reservationId}", cultureCode);
    }

    public async Task<List<GuestAccountSettingsDTO>> GetGuestAccountSettingsByhotelId(Guid hotelId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<GuestAccountSettingsDTO>(this.Controller, $"GetGuestAccountSettingsByhotelId/{hotelId}", cultureCode);
    }

    /// <summary>
    /// POSTs the service to SaveArticle with the culture code and returns the client's result
    /// rather than serviceDTO.
    /// </summary>
    public async Task<GuestPortalReservationAdditionallyServiceDTO> AddArticle(GuestPortalReservationAdditionallyServiceDTO serviceDTO, string? cultureCode = null)
    {
        var result = await this.client.PostAsync<GuestPortalReservationAdditionallyServiceDTO>(serviceDTO, this.Controller, "SaveArticle", cultureCode);
        return result;
    }

    /// <summary>
    /// The same POST pattern against SaveInvoice. The client's result, not invoiceDTO, is returned.
    /// </summary>
    public async Task<GuestPortalInvoiceDTO> CreateNewInvoice(GuestPortalInvoiceDTO invoiceDTO, string? cultureCode = null)
    {
        var result = await this.client.PostAsync<GuestPortalInvoiceDTO>(invoiceDTO, this.Controller, "SaveInvoice", cultureCode);
        return result;
    }

    /// <summary>
    /// Looks up by reservation room id, whereas GetReservationRoomByReservationId takes the
    /// reservation id. Both return lists of ReservationRoomDTO.
    /// </summary>
    public async Task<List<ReservationRoomDTO>> GetReservationRoomByReservationRoomId(Guid reservationRoomId, string? cultureCode = null)
    {
        return await this.client.GetForAsync<ReservationRoomDTO>(Controller, $"GetReservationRoomByReservationRoomId/{reservationRoomId}", cultureCode);
    }
}
