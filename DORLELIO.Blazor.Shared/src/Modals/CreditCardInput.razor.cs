/*
 * Hosts a modal for entering a payment card whose number and CVV sit in script-driven fields and
 * come back as a tokenized CreditCardDTO. After the first render a JS module is imported and
 * initialized with the merchant id and a reference to this component, through which the script
 * later reports validity and a transaction id. Pressing Speichern asks the script to tokenize with
 * the chosen expiry. The transaction id is turned into a card on a background task while OnClose
 * polls for it. The card may be saved automatically or after a yes/no prompt, and the modal closes
 * with it as the Ok result.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AntDesign;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Services;
using DORLELIO.Shared.AccountingModule.Interfaces.Datatrans;
using DORLELIO.Shared.AddressModule.Interfaces.CreditCards;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Galbelix.Components.Text;

namespace DORLELIO.Blazor.Shared.Modals
{
    public class CreditCardInput : ComponentBase
    {
        /// <summary>
        /// Emitted verbatim by AddMarkupContent, so Blazor does not diff inside it; the C# code
        /// itself never refers to the element ids it contains.
        /// </summary>
        private const string CardNumberMarkup =
            "<div id=\"card-number-container\" style=\"border-radius:8px\"><div class=\"secure-field--input\" id=\"card-number\"></div></div>";

        /// <summary>
        /// Icons for the empty, error and recognized states; only the recognized icon starts
        /// without the hidden class.
        /// </summary>
        private const string CardImageMarkup =
            "<div class=\"secure-field--actions\" id=\"card-image-container\"><span class=\"secure-field--action secure-field--action__card-icon\"><span class=\"secure-field--action-card-wrap\">" +
            "<img class=\"secure-field--card-icon secure-field--card-icon__empty hidden\" src=\"../imgs/Reservation/Datatrans/card-empty.svg\">\r\n" +
            "                                        <img class=\"secure-field--card-icon secure-field--card-icon__error hidden\" src=\"../imgs/Reservation/Datatrans/card-error.svg\">\r\n" +
            "                                        <img class=\"secure-field--card-icon secure-field--card-icon__recognized-card\" src=\"../imgs/Reservation/Datatrans/card-recognized.svg\">" +
            "</span></span></div>";

        /// <summary>
        /// CVV field host plus its own icon block, whose actions wrapper starts hidden.
        /// </summary>
        private const string CvvMarkup =
            "<div id=\"cvv-container\" style=\"border-radius:8px;\"><div class=\"secure-field--input\" id=\"cvv-number\"></div>\r\n\r\n" +
            "                                <div class=\"secure-field--actions hidden\"><span class=\"secure-field--action secure-field--action__card-icon\"><span class=\"secure-field--action-card-wrap\">" +
            "<img class=\"secure-field--card-icon secure-field--card-icon__empty\" src=\"../imgs/Reservation/Datatrans/cvc-empty.svg\">\r\n" +
            "                                            <img class=\"secure-field--card-icon secure-field--card-icon__error\" src=\"../imgs/Reservation/Datatrans/cvc-error.svg\">" +
            "</span></span></div></div>";

        [Inject]
        private IJSRuntime jSRuntime { get; set; }
        [Inject]
        private IConfiguration configuration { get; set; }
        [Inject]
        private IDialogService dialogService { get; set; }
        [Inject]
        private IDatatransProxy datatransProxy { get; set; }
        [Inject]
        private ICreditCardProxy creditCardProxy { get; set; }
        [Inject]
        private NotificationService notificationService { get; set; }
        [Inject]
        private IWebAssemblyHostEnvironment hostEnv { get; set; }
        [CascadingParameter] public BlazoredModalInstance ModalInstance { get; set; }

        [Parameter]
        public Func<string, DateTime, Task<CreditCardDTO>> TokenizeCreditCardAction { get; set; }

        [Parameter]
        public string OrdererName { get; set; }

        [Parameter]
        public Func<CreditCardDTO, string, Task<CreditCardDTO>> SaveTokenizedCreditCardAction { get; set; }

        [Parameter]
        public bool ShouldSaveCreditCards { get; set; } = false;

        [Parameter]
        public Guid? ContactId { get; set; }

        [Parameter]
        public bool ShouldAskToSaveTheCreditCard { get; set; } = false;

        /// <summary>
        /// Assigned only on the first render and dereferenced by TokenizeAsync, so tokenizing must
        /// not be requested before that render; Lazy makes the import happen once, on the first
        /// read of Value.
        /// </summary>
        private Lazy<Task<IJSObjectReference>> moduleTask;
        /// <summary>
        /// Passed to the module's init so JS can reach the JSInvokable methods of this instance.
        /// </summary>
        private DotNetObjectReference<CreditCardInput> dotNetHelper;
        /// <summary>
        /// Context over an empty anonymous object: it gives EditForm a context while there are no
        /// model properties to validate.
        /// </summary>
        private EditContext voidContext;
        private string title = "ZAHLUNGSDATEN";
        private string tenantId;
        /// <summary>
        /// Stays null until a tokenize round trip succeeds; OnClose polls this field to learn that
        /// the card has arrived.
        /// </summary>
        private CreditCardDTO tokenizeCreditCard;
        /// <summary>
        /// Starts at the current time; only its Year and Month are sent to the script.
        /// </summary>
        private DateTime cardExpirationDate;
        /// <summary>
        /// Written only by SetValidationResult; false keeps Speichern read-only and makes OnClose
        /// stop with a validation error.
        /// </summary>
        private bool isValid;
        /// <summary>
        /// Copied onto the card when closing; either save path switches it to false.
        /// </summary>
        private bool isOneTimePaymentCard = true;

        /// <summary>
        /// Runs before any render, so the default delegates are in place before a tokenize result
        /// can arrive.
        /// </summary>
        protected override void OnInitialized()
        {
            voidContext = new EditContext(new { });
            // Callers that hand on no delegates (CreditCardSelection) tokenize and save through the proxies.
            TokenizeCreditCardAction ??= (transactionId, expiry) => datatransProxy.TokenizedCreditCard(transactionId, expiry);
            SaveTokenizedCreditCardAction ??= (creditCard, cultureCode) => creditCardProxy.PostAsync(creditCard, cultureCode);
            // Default expiry; the month picker disables any date up to now, so a value the user
            // picks lies after this one.
            cardExpirationDate = DateTime.Now;
            tokenizeCreditCard = null;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                // A missing or empty MerchantId fails here with ArgumentException, before the
                // script is imported.
                tenantId = configuration.GetSection("Datatrans").GetValue<string>("MerchantId");

                if (string.IsNullOrEmpty(tenantId))
                {
                    throw new ArgumentException("in CreditCardInput.OnAfterRenderAsync() => could not read Datatrans.MerchantId from config => check config!!!");
                }

                // The import runs when moduleTask.Value is first read, on the next line; later
                // calls reuse the same task.
                moduleTask = new(() => jSRuntime.InvokeAsync<IJSObjectReference>("import", "./_content/DORLELIO.Blazor.Shared/datatrans.js").AsTask());
                dotNetHelper = DotNetObjectReference.Create(this);
                await (await moduleTask.Value).InvokeVoidAsync("init", dotNetHelper, tenantId);
            }

            await base.OnAfterRenderAsync(firstRender);
        }

        /// <summary>
        /// The work is started with Task.Run and not awaited, so this returns at once; its only
        /// visible effect for OnClose is tokenizeCreditCard being set.
        /// </summary>
        [JSInvokable]
        public void SetTokenResult(string transactionId)
        {
            // Do this async so that the tokenized data is loaded
            _ = Task.Run(async () =>
            {
                await GetTokenizedData(transactionId);
            });
        }

        /// <summary>
        /// StateHasChanged re-renders so the Speichern button's read-only state follows the
        /// reported validity.
        /// </summary>
        [JSInvokable]
        public void SetValidationResult(bool validationResult)
        {
            isValid = validationResult;
            StateHasChanged();
        }

        /// <summary>
        /// Validates the data and tokenizes the credit card if data is valid
        /// </summary>
        public async Task TokenizeAsync()
        {
            // Only Year and Month of the chosen expiry are passed, so the day part is ignored; no
            // card comes back from this call, it arrives later through SetTokenResult.
            await (await moduleTask.Value).InvokeVoidAsync("tokenize", cardExpirationDate.Year, cardExpirationDate.Month);
        }

        /// <summary>
        /// Turns a transaction id into a card through TokenizeCreditCardAction, which defaults to
        /// datatransProxy.TokenizedCreditCard.
        /// </summary>
        private async Task GetTokenizedData(string transactionId)
        {
            var creditCard = await TokenizeCreditCardAction?.Invoke(transactionId, cardExpirationDate);

            // A null card leaves tokenizeCreditCard null, so OnClose's wait runs out and, if input
            // was valid, it reports that the card could not be saved.
            if (creditCard is null)
            {
                return;
            }

            // Assigning the field here, before any save, is what ends OnClose's wait loop; the
            // holder name comes from the text input, not from the tokenize result.
            tokenizeCreditCard = creditCard;
            tokenizeCreditCard.CardHolder = OrdererName;

            // An automatic save needs both ShouldSaveCreditCards and a ContactId; otherwise the
            // card stays one-time unless the prompt in OpenSaveCreditCardDialog saves it later.
            if (ShouldSaveCreditCards == false)
            {
                return;
            }

            if (ContactId.HasValue == false)
            {
                return;
            }

            // creditCard and tokenizeCreditCard are the same object here, so ContactId and the
            // flag also reach the card OnClose returns; the save delegate's result is discarded.
            isOneTimePaymentCard = false;
            creditCard.ContactId = ContactId.Value;

            await SaveTokenizedCreditCardAction?.Invoke(creditCard, null);
        }

        /// <summary>
        /// Only a yes answer together with a non-empty ContactId saves the card; then the save
        /// result replaces tokenizeCreditCard, so OnClose returns what the save delegate gave back.
        /// </summary>
        private async Task OpenSaveCreditCardDialog()
        {
            // DisableBackgroundCancel means the prompt can only be answered through its buttons,
            // not dismissed by clicking outside.
            if (await dialogService.ShowYesNoPromptAsync("Kreditkarte speichern", "Soll die Kredikarte für zukünftige Zahlung gespeichert werden?",
                                                                                    new Blazored.Modal.ModalOptions { DisableBackgroundCancel = true }) is false)
            {
                return;
            }

            if (ContactId is null || ContactId == Guid.Empty)
            {
                return;
            }

            // Disable one time payment card because we want to save it
            isOneTimePaymentCard = false;
            tokenizeCreditCard.ContactId = ContactId;

            var calculatedCreditCard = await SaveTokenizedCreditCardAction?.Invoke(tokenizeCreditCard, null);
            tokenizeCreditCard = calculatedCreditCard;
        }

        /// <summary>
        /// Called with true by Speichern and with false by both the header close icon and
        /// Abbrechen.
        /// </summary>
        private async Task OnClose(bool save)
        {
            if (save)
            {
                await TokenizeAsync();

                // Wait for the creditcard to be tokenized
                int counter = 0;
                // counter runs from 0 to 5 inside the loop, giving at most six 500 ms delays,
                // about 3 seconds, before the checks below run regardless.
                while (tokenizeCreditCard == null && counter <= 5)
                {
                    counter++;
                    await Task.Delay(500);
                }

                // Validity is checked first, so invalid input reports the validation error even
                // when a card did arrive.
                if (!isValid)
                {
                    await notificationService.Open(new NotificationConfig
                    {
                        Message = "Fehler",
                        Description = "Kreditkartendaten konnten nicht validiert werden",
                        NotificationType = NotificationType.Error
                    })
                               .ConfigureAwait(false);
                    return;
                }

                if (tokenizeCreditCard is null)
                {
                    await notificationService.Open(new NotificationConfig
                    {
                        Message = "Fehler",
                        Description = "Kreditkarte konnte nicht gespeichert werden",
                        NotificationType = NotificationType.Error
                    })
                               .ConfigureAwait(false);
                    return;
                }

                // The prompt may replace tokenizeCreditCard with the save result, so the one-time
                // flag is set afterwards on whichever card is current.
                if (ShouldAskToSaveTheCreditCard)
                {
                    await OpenSaveCreditCardDialog();
                }

                tokenizeCreditCard.IsOneTimePaymentCard = isOneTimePaymentCard;
                // The caller receives the CreditCardDTO as the Ok data.
                await ModalInstance.CloseAsync(ModalResult.Ok(tokenizeCreditCard));
            }
            else
            {
                await ModalInstance.CancelAsync(ModalResult.Cancel());
            }
        }

        /// <summary>
        /// Sequence numbers are fixed literals per method, as the render-tree diff expects; keep
        /// them unique and in source order when adding calls.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(0);
            builder.AddAttribute(1, "EditContext", voidContext);
            // EditForm cascades voidContext to the inputs inside; the passed context argument is
            // ignored.
            builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(_ => RenderPopup));
            builder.CloseComponent();
        }

        private void RenderPopup(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STPopupTemplate>(0);
            builder.AddAttribute(1, "CssClass", "small-popup modal-payment");
            builder.AddAttribute(2, "STPopupHeader", (RenderFragment)RenderHeader);
            builder.AddAttribute(3, "STPopupContent", (RenderFragment)RenderContent);
            builder.AddAttribute(4, "STPopupFooter", (RenderFragment)RenderFooter);
            builder.CloseComponent();
        }

        private void RenderHeader(RenderTreeBuilder builder)
        {
            builder.AddContent(0, title);
            builder.AddMarkupContent(1, "\r\n            ");
            builder.OpenElement(2, "span");
            builder.AddAttribute(3, "class", "fa-solid fa-x");
            // The close icon cancels the modal without tokenizing.
            builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(false)));
            builder.CloseElement();
        }

        private void RenderContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "Card");
            builder.OpenElement(1, "CardBodyChildContent");
            builder.OpenElement(2, "div");
            // Holds two rows: holder name with the card-number host and card icons, then the
            // expiry picker with the CVV host.
            builder.AddAttribute(3, "id", "payment-container");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "d-flex gap-2");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "grid-container-1  flex-grow");
            builder.OpenComponent<STTextInput>(8);
            builder.AddAttribute(9, "Label", "Karteninhaber");
            builder.AddAttribute(10, "Value", OrdererName);
            builder.AddAttribute(11, "ValueExpression", (Expression<Func<string>>)(() => OrdererName));
            // Edits write straight into the OrdererName parameter, which GetTokenizedData copies
            // onto the card as CardHolder.
            builder.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<string>(this, value => OrdererName = value));
            builder.CloseComponent();
            builder.AddMarkupContent(13, "\r\n                                ");
            builder.AddMarkupContent(14, CardNumberMarkup);
            builder.CloseElement();
            builder.AddMarkupContent(15, "\r\n\r\n                            ");
            builder.AddMarkupContent(16, CardImageMarkup);
            builder.CloseElement();
            builder.AddMarkupContent(17, "\r\n\r\n                        ");

            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "grid-container-2");
            builder.AddAttribute(20, "style", "margin-top:1rem");
            builder.OpenComponent<AntDesign.DatePicker<DateTime>>(21);
            builder.AddAttribute(22, "Picker", DatePickerType.Month);
            builder.AddAttribute(23, "Class", "st-datepicker");
            builder.AddAttribute(24, "Format", "MM/yyyy");
            // Disables any date not later than DateTime.Now, evaluated each time the picker asks.
            builder.AddAttribute(25, "DisabledDate", (Func<DateTime, bool>)(date => date <= DateTime.Now));
            builder.AddAttribute(26, "Value", cardExpirationDate);
            builder.AddAttribute(27, "ValueChanged", EventCallback.Factory.Create<DateTime>(this, value => cardExpirationDate = value));
            builder.AddAttribute(28, "ValueExpression", (Expression<Func<DateTime>>)(() => cardExpirationDate));
            builder.CloseComponent();
            builder.AddMarkupContent(29, "\r\n\r\n                            ");
            builder.AddMarkupContent(30, CvvMarkup);
            builder.CloseElement();

            // Closes payment-container, CardBodyChildContent and Card, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderFooter(RenderTreeBuilder builder)
        {
            builder.OpenComponent<STButton>(0);
            builder.AddAttribute(1, "Id", "accept");
            builder.AddAttribute(2, "Label", "Speichern");
            builder.AddAttribute(3, "CssClass", "btn-lightblue");
            builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(true)));
            // Read-only until the script reports valid input through SetValidationResult.
            builder.AddAttribute(5, "IsReadonly", !isValid);
            builder.CloseComponent();
            builder.AddMarkupContent(6, "\r\n            ");
            builder.OpenComponent<STButton>(7);
            builder.AddAttribute(8, "Id", "cancel");
            builder.AddAttribute(9, "Label", "Abbrechen");
            builder.AddAttribute(10, "CssClass", "btn-white");
            builder.AddAttribute(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnClose(false)));
            builder.CloseComponent();
        }
    }
}
