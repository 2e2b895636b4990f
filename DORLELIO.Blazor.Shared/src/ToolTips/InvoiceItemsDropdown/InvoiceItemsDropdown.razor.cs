/*
 * Renders a dropdown table of per-night prices for a list of invoice items: a header row, then one
 * collapsible InvoiceItemsDropdownEntry per model built from InvoiceItems.GetNights(GuestCount).
 * Every entry receives the same InvoiceItems list and edits prices in it directly. It then calls
 * back so the models are rebuilt from the changed list and the table re-renders. Models are also
 * rebuilt on every parameter update.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Bases;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Blazor.Shared.Models.PackageItemsGroupDropdown;

namespace DORLELIO.Blazor.Shared.ToolTips.InvoiceItemsDropdown
{
    public class InvoiceItemsDropdown : DetailsComponentBase
    {
        private IEnumerable<NightlyPackagePriceModel> nightlyPackagePrices;

        [Inject]
        public ILogger<InvoiceItemsDropdown> Logger { get; set; }

        [Parameter]
        public List<InvoiceItemDTO> InvoiceItems { get; set; }

        [Parameter]
        public int GuestCount { get; set; } = 1;

        [Parameter]
        public bool IsReadOnly { get; set; }

        [Parameter]
        public EventCallback OnInvoiceItemsChanged { get; set; }

        protected override void OnParametersSet()
        {
            CreateDailyPackagePriceModels();
        }
        private void CreateDailyPackagePriceModels()
        {

            // Each model starts with DailyPrice and TotalPrice both equal to the night's Price.
            // The Select is deferred, so every enumeration of nightlyPackagePrices creates new
            // model objects from the stored GetNights result.
            nightlyPackagePrices = InvoiceItems.GetNights(GuestCount)
                .Select(x => new NightlyPackagePriceModel
                {
                    From = x.From,
                    Until = x.Until,
                    DailyPrice = x.Price,
                    TotalPrice = x.Price,
                });
            // Requests a re-render so the entries show the rebuilt models.
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Nothing is rendered until the models exist.
            if (nightlyPackagePrices == null)
                return;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column gap-1");
            // Column widths match the grid in each entry row so the headers line up: from-date,
            // until-date and price per night.
            builder.AddMarkupContent(2, "<div class=\"gap-1 p-2\" style=\"display:grid; grid-template-columns:40px 40px 80px 11px;\">"
                + "<div style=\"width: 40px;align-self: center;\">von</div>\r\n"
                + "            <div style=\"width: 40px;align-self: center;\">bis</div>\r\n"
                + "            <div style=\"width: 80px;align-self: center;\">Betrag/Nacht</div></div>");
            foreach (var nightlyPackagePrice in nightlyPackagePrices)
            {
                // Sequence numbers repeat on each loop pass, as Blazor expects for components
                // added in a loop.
                builder.OpenComponent<InvoiceItemsDropdownEntry>(3);
                builder.AddAttribute(4, nameof(InvoiceItemsDropdownEntry.CanCollapse), true);
                builder.AddAttribute(5, nameof(InvoiceItemsDropdownEntry.NightlyPackagePrice), nightlyPackagePrice);
                builder.AddAttribute(6, nameof(InvoiceItemsDropdownEntry.IsReadOnly), IsReadOnly);
                builder.AddAttribute(7, nameof(InvoiceItemsDropdownEntry.InvoiceItems), InvoiceItems);
                builder.AddAttribute(8, nameof(InvoiceItemsDropdownEntry.OnCreateDailyPackagePriceModels),
                    EventCallback.Factory.Create(this, () => CreateDailyPackagePriceModels()));
                builder.CloseComponent();
            }
            builder.CloseElement();
        }
    }
}
