/*
 * Shows a modal in which the user picks a credit card for automatic payments and hands the choice
 * back to the caller as a modal result. On initialization it gathers the cards already set for
 * automatic charges on the passed invoice and reservation, and passes them with the contact id to
 * the embedded card picker. A pick from the picker goes to HandelCreditCardSelectionChanged, which
 * first saves a one-time card for the contact through the card proxy and then closes the modal
 * with the chosen card. The header icon and the footer button wired to OnClose(false) cancel
 * instead. In the booking-guarantee state, an extra button closes the modal with a manually
 * guaranteed result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class AutoPaymentCreditCardSelectionModal : ComponentBase
    {
        /// <summary>
        /// Starts as an empty DTO rather than null, so the picker's Value and every modal result
        /// always carry an object, even before any pick.
        /// </summary>
        private CreditCardDTO selectedCreditCard = new();
        /// <summary>
        /// Holds the ids of cards tied to automatic charges on the invoice or reservation. It is
        /// filled once in OnInitialized and handed to the picker on each render.
        /// </summary>
        private List<Guid> additonalCreditCardIds = new();

        [CascadingParameter] public BlazoredModalInstance ModalInstance { get; set; }
        [Parameter] public Guid ContactId { get; set; }
        [Parameter] public Guid? PreSelectedCreditCardId { get; set; }
        [Parameter] public ReservationDTO? Reservation { get; set; }
        [Parameter] public InvoiceDTO? Invoice { get; set; }
        /// <summary>
        /// Decides whether the footer renders the extra guarantee button.
        /// </summary>
        [Parameter] public AutoPaymentCreditCardSelectionModalState State { get; set; }

        [Inject] private ICreditCardProxy creditCardProxy { get; set; }
        [Inject] private ILogger<AutoPaymentCreditCardSelectionModal> logger { get; set; }

        protected override void OnInitialized()
        {
            if (Invoice != null)
            {
                // An id counts only when automatic charging is also switched on; an id with the
                // flag off is ignored.
                if (Invoice.CreditCardForAutomaticallyChargesId.HasValue && Invoice.AutomaticallyChargeCreditcard)
                {
                    additonalCreditCardIds.Add(Invoice.CreditCardForAutomaticallyChargesId.Value);
                }
            }

            if (Reservation != null)
            {
                if (Reservation.CreditCardForAutomaticChargesId.HasValue && Reservation.AutomaticallyChargeCreditcard)
                {
                    additonalCreditCardIds.Add(Reservation.CreditCardForAutomaticChargesId.Value);
                }
            }

            // The invoice and the reservation may point at the same card, so Distinct keeps one
            // copy. For example, [A, A] becomes [A].
            additonalCreditCardIds = additonalCreditCardIds.Distinct().ToList();
        }

        private async Task HandelCreditCardSelectionChanged(CreditCardDTO cc)
        {           
            // Set before any save, so the picker shows the pick even when the save below stops
            // early.
            selectedCreditCard = cc;

            // A one-time card is stored for the contact before it is returned. A stored card skips
            // this block and closes the modal right away.
            if (cc.IsOneTimePaymentCard)
            {
                // With no contact, the card cannot be assigned an owner. The method logs and
                // returns, leaving the modal open with no result.
                if (ContactId == Guid.Empty)
                {
                    logger.LogError("AutoPaymentCreditCardSelectionModal in HandelCreditCardSelectionChanged ContactId was empty");
                    return;
                }

                cc.ContactId = ContactId;

                var returnedCCObject = await creditCardProxy.PostAsync(cc);

                // An empty id means the post produced no stored card. The method returns,
                // selectedCreditCard still holds the unsaved cc, and the modal stays open.
                if (returnedCCObject.Id == Guid.Empty)
                {
                    logger.LogError("AutoPaymentCreditCardSelectionModal in HandelCreditCardSelectionChanged creditcardProxy Post returned empty Id");

                    return;
                }

                // Replaced with the returned object, so the result carries the id assigned on
                // save.
                selectedCreditCard = returnedCCObject;
            }

            await OnClose(true);
 
        }

        /// <summary>
        /// When save is true, the modal closes as Ok with CreditCardSelected. When save is false,
        /// it cancels, yet still attaches the current card, which may be the empty initial DTO.
        /// </summary>
        private async Task OnClose(bool save)
        {
            if (save)
            {
                await ModalInstance.CloseAsync(ModalResult.Ok(new AutoPaymentCreditCardSelectionModalResult(
                    AutoPaymentCreditCardSelectionModalResultType.CreditCardSelected,
                    selectedCreditCard)));
      
            }
            else
            {
                await ModalInstance.CancelAsync(ModalResult.Cancel(new AutoPaymentCreditCardSelectionModalResult(AutoPaymentCreditCardSelectionModalResultType.Cancel, selectedCreditCard)));
            } 
        }

        /// <summary>
        /// Closes as Ok but with the BookingManuallyGuaranteed type, so callers must read the
        /// result type, not just Ok versus cancel. The attached card is whatever is selected at
        /// that moment, possibly the empty initial DTO.
        /// </summary>
        private async Task GuaranteeBooking()
        {
            await ModalInstance.CloseAsync(ModalResult.Ok(new AutoPaymentCreditCardSelectionModalResult(
                AutoPaymentCreditCardSelectionModalResultType.BookingManuallyGuaranteed,
                selectedCreditCard)));
        }

        /// <summary>
        /// Builds the popup from a header with a close icon, a body holding the card picker, and a
        /// footer with buttons. The first numeric argument of each call is a sequence number Blazor
        /// uses to match nodes between renders, so these numbers must stay fixed and unique within
        /// this method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<Galbelix.Blazor.Components.GalbelixComponents.Popup.STPopupTemplate>(0);
            __builder.AddAttribute(1, "FooterCssClass", "d-flex flex-wrap gap-1 margin-left-auto");
            __builder.AddAttribute(2, "HeaderCssClass", "d-flex");
            __builder.AddAttribute(3, "STPopupHeader", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddMarkupContent(4, "<h3>Kreditkartenauswahl</h3>\r\n       ");
                __builder2.OpenElement(5, "span");
                __builder2.AddAttribute(6, "class", "fa-solid fa-x");
                __builder2.AddAttribute(7, "style", "margin-bottom: auto;padding-top: .5rem;");
                // The icon calls OnClose(false), so it behaves like the footer cancel button.
                __builder2.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(false)));
                __builder2.CloseElement();
            }
            ));
            __builder.AddAttribute(9, "STPopupContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<DORLELIO.Blazor.Shared.Components.Card>(10);
                __builder2.AddAttribute(11, "CardClass", "white-bg");
                   __builder2.AddAttribute(12, "CardStyle", "height:fit-content");
                __builder2.AddAttribute(13, "CardBodyClass", "p-0");
                __builder2.AddAttribute(14, "CardBodyChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<DORLELIO.Blazor.Shared.Components.CreditCardSelection>(15);
                    __builder3.AddAttribute(16, "ContactId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Guid>(ContactId));
                    // Each value change from the picker runs HandelCreditCardSelectionChanged, so
                    // a single pick is enough to save and close.
                    __builder3.AddAttribute(17, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards.CreditCardDTO>>(EventCallback.Factory.Create<DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards.CreditCardDTO>(this, HandelCreditCardSelectionChanged)));
                    __builder3.AddAttribute(18, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards.CreditCardDTO>(selectedCreditCard));
                    __builder3.AddAttribute(19, "PreSelectedCreditCardId", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Nullable<System.Guid>>(PreSelectedCreditCardId));
                   // Passes the deduplicated id list built in OnInitialized.
                   __builder3.AddAttribute(20, "AdditionalCreditCardIds", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.List<System.Guid>>(additonalCreditCardIds));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.AddAttribute(21, "STPopupFooter", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<Galbelix.Blazor.Components.GalbelixComponents.Button.STButton>(22);
                __builder2.AddAttribute(23, "CssClass", "btn-white");
                __builder2.AddAttribute(24, "Label", "Abbrechen");
                __builder2.AddAttribute(25, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(false))));
                __builder2.CloseComponent();
                // The second button appears only in the ToFulfillBookingGuarantee state. Its
                // sequence numbers 26 to 29 keep their own slots, so diffing stays stable when the
                // button appears or disappears.
                if (State == AutoPaymentCreditCardSelectionModalState.ToFulfillBookingGuarantee)
                {
                    __builder2.OpenComponent<Galbelix.Blazor.Components.GalbelixComponents.Button.STButton>(26);
                    __builder2.AddAttribute(27, "CssClass", "btn-white ");
                    __builder2.AddAttribute(28, "Label", "Garantie gewähren");
                    __builder2.AddAttribute(29, "OnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>(this, () => GuaranteeBooking())));
                    __builder2.CloseComponent();
                }
            }
            ));
            __builder.CloseComponent();
        }
    }
}
