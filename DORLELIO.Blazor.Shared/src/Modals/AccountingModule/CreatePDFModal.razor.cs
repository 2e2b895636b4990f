/*
 * Shows an invoice as an embedded PDF inside a modal and lets the user print it, finalise it with
 * a template, download it or send it. When parameters are set, the invoice named by DataContext is
 * fetched. If it has no invoice number yet, a server preview is rendered with the prioritised
 * template; otherwise the stored document is loaded. The fields preview (a data URL or preview
 * string for the embed) and base64Pdf (raw content for printing and download) are shared by every
 * action. Billing must finish before the document is reloaded and downloaded, because the download
 * reads base64Pdf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Append.Blazor.Printing;
using Blazored.Modal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.InvoiceTemplates;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.MasterDataModule.Interfaces.InvoiceTemplates;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Galbelix.Components.Dropdown;

namespace DORLELIO.Blazor.Shared.Modals.AccountingModule
{
    /// <summary>
    /// Rendered by hand through BuildRenderTree. Header, content and footer are passed as fragments
    /// to a popup template, so all markup decisions come from the fields below.
    /// </summary>
    public class CreatePDFModal : ComponentBase
    {
        [Inject] private IInvoiceProxy invoiceProxy { get; set; }
        [Inject] private IInvoiceTemplateProxy invoiceTemplateProxy { get; set; }
        [Inject] private IInvoiceDocumentsProxy invoiceDocumentsProxy { get; set; }
        [Inject] private IPrintingService printingService { get; set; }
        [Inject] private IDialogService dialogService { get; set; }
        [Inject] IJSRuntime jSRuntime { get; set; }

        /// <summary>
        /// Cascaded by the modal host. CloseAsync needs it, so the component only works when opened
        /// as a Blazored modal.
        /// </summary>
        [CascadingParameter] public BlazoredModalInstance ModalInstance { get; set; }
        [Parameter] public string Title { get; set; }
        /// <summary>
        /// Holds the invoice id. Guid.Parse(DataContext.ToString()) throws unless its text form is
        /// a valid Guid, so a Guid or a Guid string both work.
        /// </summary>
        [Parameter] public object DataContext { get; set; }

        private InvoiceDTO invoice;
        private List<InvoiceTemplateDTO> invoiceTemplates = new();
        /// <summary>
        /// Kept in step with selectedInvoiceTemplateId. The dropdown only writes the id, and
        /// InvoiceTemplateChangedAsync resolves it back into this object.
        /// </summary>
        private InvoiceTemplateDTO? selectedInvoiceTemplate;
        private Guid? selectedInvoiceTemplateId;
        private ContactDTO contact;
        private string preview;
        private string base64Pdf;

        /// <summary>
        /// Adds the "#toolbar=0" fragment, which asks PDF viewers to hide their toolbar. For
        /// example, "data:application/pdf;base64,&lt;content&gt;" becomes
        /// "data:application/pdf;base64,&lt;content&gt;#toolbar=0".
        /// </summary>
        private string pdfPreview
        {
            get { return preview + "#toolbar=0"; }
        }

        /// <summary>
        /// Blazor awaits this before OnParametersSetAsync runs, so the template list is filled
        /// before LoadInvoiceDocument picks a prioritised template from it.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            var result = await invoiceTemplateProxy.GetAsync();
            invoiceTemplates = result;
        }

        protected override async Task OnParametersSetAsync()
        {
            // Runs on every parameter update, so the invoice and its document are fetched again
            // each time the parent re-renders with a DataContext.
            if (DataContext != null)
            {
                invoice = await invoiceProxy.GetByIdAsync(Guid.Parse(DataContext.ToString()), true);
                await LoadInvoiceDocument();
            }
        }

        private async Task CloseAsync()
        {
            await ModalInstance.CloseAsync();
        }

        /// <summary>
        /// The "Abschließen" button is read-only while no template is selected, which keeps
        /// selectedInvoiceTemplate non-null here. On success, the invoice is re-fetched so it
        /// carries its new number, and the stored document is reloaded into base64Pdf before
        /// DownloadFile reads it.
        /// </summary>
        private async Task CreateUniqueInvoiceNumberAsync()
        {
            var result = await invoiceProxy.BillingInvoiceAsync(new(invoice.Id, selectedInvoiceTemplate.Id));
            if (result.IsSuccessfull)
            {
                invoice = await invoiceProxy.GetByIdAsync(Guid.Parse(DataContext.ToString()), true);
                // Passing true forces the stored-document branch even if the re-fetched invoice
                // were still missing a number.
                await LoadInvoiceDocument(true);
                await DownloadFile(result.Value.InvoiceDocument);
            }
            else
            {
                await dialogService.ShowOkPromptAsync("Faktura", result.ErrorText);
            }
        }

        /// <summary>
        /// An invoice without a number and not just billed gets a generated preview. All others
        /// load their stored document. On a faulty result, a prompt is shown and preview and
        /// base64Pdf keep their previous values.
        /// </summary>
        private async Task LoadInvoiceDocument(bool isInvoiceAllreadyCreated = false)
        {
            if (string.IsNullOrWhiteSpace(invoice.InvoiceNumber) && !isInvoiceAllreadyCreated)
            {
                selectedInvoiceTemplate = invoiceTemplates.GetPriorisedInvoiceTemplate();
                // Setting the id as well makes the dropdown show the template that was chosen
                // automatically.
                selectedInvoiceTemplateId = selectedInvoiceTemplate.Id;
                await CreateDocumentAsync();
            }
            else
            {
                var result = await invoiceProxy.GetInvoiceDocumentAsync(new(invoice.Id));

                if (result.IsFaulty)
                {
                    await dialogService.ShowOkPromptAsync("Fehler", result.ErrorText);
                    return;
                }

                // The data URL is what the embed element displays. The bare base64 content is kept
                // separately for printing and the byte download.
                preview = "data:application/pdf;base64," + result.Value.Base64Content;
                base64Pdf = result.Value.Base64Content;
            }
        }

        private async Task OpenResendInvoiceDocumentModal()
        {
            // Keys use nameof so they match the dialog's parameter property names.
            var parameters = new (string key, object value)[]
            {
                (nameof(SendinvoiceDocumentModal.Invoice), invoice),
                (nameof(SendinvoiceDocumentModal.Title), "Rechnung versenden"),
                (nameof(SendinvoiceDocumentModal.PrefilledEmail), invoice.Contact.Email),
            };

            // Background clicks cannot dismiss the send dialog.
            await dialogService.ShowDialogAsync(typeof(SendinvoiceDocumentModal), parameters, new()
            {
                DisableBackgroundCancel = true,
                Position = ModalPosition.Middle
            });
        }

        /// <summary>
        /// Only the preview branch updates preview and base64Pdf. The other branch discards the
        /// result. Every call in this class uses the default of true.
        /// </summary>
        private async Task CreateDocumentAsync(bool isPreview = true)
        {
            if (isPreview)
            {
                var document = await invoiceDocumentsProxy.CreateInvoiceDocumentPreviewAsync(invoice.Id, selectedInvoiceTemplate?.Id);
                preview = document.Result;
                base64Pdf = document.Base64Result;
            }
            else
            {
                await invoiceDocumentsProxy.CreateInvoiceDocumentAsync(invoice.Id, selectedInvoiceTemplate?.Id);
            }
        }

        private async Task Print()
        {
            // With no preview, there is no loaded content to print.
            if (string.IsNullOrWhiteSpace(preview))
            {
                return;
            }

            // Base64 = true tells the printing service that the string is base64 PDF data and not
            // a URL.
            await printingService.Print(new PrintOptions(base64Pdf) { Base64 = true });

            // The print is reported to the server after the print call returns. Only a successful
            // result carrying a non-empty daily statement id leads to the notice.
            var invoicePrinted = await invoiceProxy.PrintInvoiceDocumentAsync(new(invoice.Id));

            if (invoicePrinted.IsSuccessfull)
            {
                if (invoicePrinted.Value.DailyStatementResultId != null && invoicePrinted.Value.DailyStatementResultId != Guid.Empty)
                {
                    await dialogService.ShowOkPromptAsync("Tagesabschluss", "Der Tagesabschluss wurde erfolgreich angestoßen.");
                }
            }
        }

        /// <summary>
        /// The file object only gates the download and supplies its name. The bytes come from
        /// base64Pdf, so the download reflects whatever document was loaded last.
        /// </summary>
        private async Task DownloadFile(FileDTO file)
        {
            if (file == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(file.FileUrl))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(base64Pdf))
            {
                return;
            }

            // Convert.FromBase64String throws a FormatException if base64Pdf is not valid base64.
            var byteArray = Convert.FromBase64String(base64Pdf);

            // Calls a global JavaScript function by name. It must be defined by the host page, or
            // the interop call fails.
            await this.jSRuntime.InvokeVoidAsync(
                "BlazorDownloadFile",
                file.FileName,
                "application/pdf",
                byteArray);
        }

        /// <summary>
        /// Reads selectedInvoiceTemplateId, which the dropdown's ValueChanged callback writes. An
        /// id with no matching template leaves selectedInvoiceTemplate null, and the preview is
        /// then requested with a null template id.
        /// </summary>
        private async Task InvoiceTemplateChangedAsync()
        {
            selectedInvoiceTemplate = invoiceTemplates.FirstOrDefault(x => x.Id == selectedInvoiceTemplateId);
            await CreateDocumentAsync();
            // Forces a re-render so the new preview and the Abschließen button's read-only state
            // appear.
            this.StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // EditForm is given an explicit EditContext (voidContext), so its child content lambda
            // ignores the context argument.
            builder.OpenComponent<EditForm>(0);
            builder.AddAttribute(1, "EditContext", voidContext);
            builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(context => popupBuilder =>
            {
                popupBuilder.OpenComponent<STPopupTemplate>(3);
                popupBuilder.AddAttribute(4, "FooterCssClass", "d-flex flex-wrap gap-1 margin-left-auto");
                popupBuilder.AddAttribute(5, "STPopupHeader", (RenderFragment)BuildHeader);
                popupBuilder.AddAttribute(6, "STPopupContent", (RenderFragment)BuildContent);
                popupBuilder.AddAttribute(7, "STPopupFooter", (RenderFragment)BuildFooter);
                popupBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "h3");
            builder.AddContent(1, Title);
            builder.CloseElement();

            // The template dropdown is offered only while the invoice has no number, so the
            // template is fixed once the invoice is billed.
            if (string.IsNullOrEmpty(invoice?.InvoiceNumber))
            {
                builder.OpenComponent<STDropdown<InvoiceTemplateDTO, Guid?>>(2);
                builder.AddAttribute(3, "Label", "Rechnungsvorlage");
                builder.AddAttribute(4, "ValuePropertyExpression", (Expression<Func<InvoiceTemplateDTO, Guid?>>)(x => x.Id));
                builder.AddAttribute(5, "DisplayExpression", (Expression<Func<InvoiceTemplateDTO, string>>)(x => x.Name));
                builder.AddAttribute(6, "DataSource", (IEnumerable<InvoiceTemplateDTO>)invoiceTemplates);
                builder.AddAttribute(7, "OnChange", EventCallback.Factory.Create<Guid?>(this, InvoiceTemplateChangedAsync));
                builder.AddAttribute(8, "Value", selectedInvoiceTemplateId);
                builder.AddAttribute(9, "ValueChanged", EventCallback.Factory.Create<Guid?>(this, (Guid? value) =>
                {
                    selectedInvoiceTemplateId = value;
                }));
                builder.AddAttribute(10, "ValueExpression", (Expression<Func<Guid?>>)(() => selectedInvoiceTemplateId));
                builder.CloseComponent();
            }

            builder.OpenElement(11, "span");
            builder.AddAttribute(12, "class", "fa-solid fa-x");
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
            builder.CloseElement();
        }

        private void BuildContent(RenderTreeBuilder builder)
        {
            // Placeholder shown until a preview or stored document has been loaded.
            if (string.IsNullOrEmpty(preview))
            {
                builder.AddMarkupContent(0, "<div>Erzeuge Rechnung...</div>");
                return;
            }

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "pdf-preview-container");
            builder.OpenElement(3, "embed");
            builder.AddAttribute(4, "height", "700");
            builder.AddAttribute(5, "style", "width:100%;");
            builder.AddAttribute(6, "src", pdfPreview);
            builder.AddAttribute(7, "type", "application/pdf");
            builder.AddAttribute(8, "id", "pdfPreview");
            builder.CloseElement();
            builder.CloseElement();
        }

        private void BuildFooter(RenderTreeBuilder builder)
        {
            // Printing is offered only once content exists, matching the guard in Print.
            if (!string.IsNullOrEmpty(preview))
            {
                builder.OpenComponent<STButton>(0);
                builder.AddAttribute(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Print));
                builder.AddAttribute(2, "CssClass", "btn-lightblue");
                builder.AddAttribute(3, "Label", "Drucken");
                builder.CloseComponent();
            }

            // Finalising is offered only for invoices without a number, the same condition that
            // shows the template dropdown.
            if (string.IsNullOrEmpty(invoice?.InvoiceNumber))
            {
                builder.OpenComponent<STButton>(4);
                builder.AddAttribute(5, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateUniqueInvoiceNumberAsync));
                builder.AddAttribute(6, "IsReadonly", selectedInvoiceTemplate == null);
                builder.AddAttribute(7, "CssClass", "btn-lightblue");
                builder.AddAttribute(8, "Label", "Abschließen");
                builder.CloseComponent();
            }

            // Sending is offered only for invoiced or fiscalized invoices. It also relies on
            // invoice.Contact being set, because its email fills the prefilled address.
            if (invoice?.Status == InvoiceStatus.Invoiced || invoice?.Status == InvoiceStatus.Fiscalized)
            {
                builder.OpenComponent<STButton>(9);
                builder.AddAttribute(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenResendInvoiceDocumentModal));
                builder.AddAttribute(11, "CssClass", "btn-lightblue");
                builder.AddAttribute(12, "Label", "Senden");
                builder.CloseComponent();
            }

            // Closing is always available, including when loading failed.
            builder.OpenComponent<STButton>(13);
            builder.AddAttribute(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseAsync));
            builder.AddAttribute(15, "CssClass", "btn-lightblue");
            builder.AddAttribute(16, "Label", "Schließen");
            builder.CloseComponent();
        }

        /// <summary>
        /// EditForm needs a model or an EditContext. A context over an empty object satisfies it
        /// while nothing is bound or validated.
        /// </summary>
        private EditContext voidContext = new EditContext(new());
    }
}
