using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations
{
    /// <summary>
    /// Defines the interface a reservation invoice proxy must implement on Blazor
    /// </summary>
    public interface IReservationInvoiceProxy
    {
        /// <summary>
        /// Service call from Blazor <-> Server for reading the reservation invoices for the reservation with the specified Id
        /// </summary>
        /// <returns></returns>
        Task<List<ReservationInvoiceDTO>> GetForReservationAsync(Guid reservationId, bool loadReferences = false, string? cultureCode = null);
        
        /// <summary>
        /// Requests all Reservation Invoices for an invoice. 
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        Task<List<ReservationInvoiceDTO>> GetForInvoiceAsync(Guid invoiceId, string?  cultureCode = null);
    
        /// <summary>
        /// Requests all reservation invoices for reservation with specified id to be created through sending the list to the proxy.
        /// </summary>
        /// <param name="reservationId"></param>
        /// <param name="reservationInvoiceDTOs"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        Task<List<ReservationInvoiceDTO>> PostForReservationAsync(Guid reservationId, List<ReservationInvoiceDTO> reservationInvoiceDTOs, string? cultureCode = null);
        
        /// <summary>
        /// Returns a list of SentMessages for the given invoice
        /// </summary>
        /// <param name="invoiceId">Id of the invoice for which the sent messages should be retrieved</param>
        /// <param name="cultureCode">Has no effect here (but is necessary to implement)</param>
        /// <returns></returns>
        Task<List<SentMessageDTO>> GetSentMessagesForInvoiceAsync(Guid invoiceId, string? cultureCode = null);
    }
}
