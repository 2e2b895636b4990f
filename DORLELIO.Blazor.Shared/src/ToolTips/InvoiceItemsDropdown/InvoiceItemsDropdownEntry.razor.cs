/*
 * Renders one row of the per-night price dropdown and, when expanded, its nested nights as child
 * rows of the same component. A price edit does not go back through the bound value. Instead,
 * OnPriceChange writes the new amount into the shared InvoiceItems list, either spreading a
 * difference across the nights of a group or adjusting a single night, and then raises
 * OnCreateDailyPackagePriceModels. Child rows receive this component's own forwarding method as
 * that callback, so a change in any nested row climbs through each parent until the dropdown
 * rebuilds its models.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Galbelix.Blazor.Extensions;
using DORLELIO.Blazor.Shared.Interfaces;
using Microsoft.AspNetCore.Components.Web;
using Galbelix.Components.Number;
using Microsoft.JSInterop;
using Galbelix.Utils;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Blazor.Shared.Bases;
using DORLELIO.Blazor.Shared.Models.PackageItemsGroupDropdown;

namespace DORLELIO.Blazor.Shared.ToolTips.InvoiceItemsDropdown
{
    public class InvoiceItemsDropdownEntry : DetailsComponentBase
    {
        [Parameter]
        public List<InvoiceItemDTO> InvoiceItems { get; set; } = new List<InvoiceItemDTO>();

        [Parameter]
        public bool CanCollapse { get; set; }

        [Parameter]
        public EventCallback OnCreateDailyPackagePriceModels { get; set; }

        [Parameter]
        public NightlyPackagePriceModel NightlyPackagePrice { get; set; }

        [Parameter]
        public bool IsReadOnly { get; set; }

        private bool showDailyPackagePrices;


        private void OnPriceChange(decimal totalPrice)
        {
            // A model with nested nights is treated as a group; one without them is treated as a
            // single night.
            if (NightlyPackagePrice.NightlyPackagePrices.Count > 0)
            {
                ChangeGroupPrice(totalPrice);
            }
            else
            {
                ChangeSinglePrice(totalPrice);
            }
        }

        private void ToggleShowDailyPrices()
        {
            showDailyPackagePrices = !showDailyPackagePrices;
        }

        private void ChangeGroupPrice(decimal totalPrice)
        {
            // The difference is applied, not the new total. Changing a group from 100 to 80 gives
            // sum 20, and each matching item loses 20, so items with differing prices keep their
            // spread.
            var sum = NightlyPackagePrice.DailyPrice - totalPrice;
            foreach (var day in NightlyPackagePrice.From
                    .EachDay(NightlyPackagePrice.Until.AddDays(-1)))
            {
                // Only the first item named "Logis" dated on that day is changed; days with no
                // such item are skipped.
                InvoiceItems.FirstOrDefault(x => x.ArticleName == "Logis" && x.PackageItemDate == day).If(x => x is not null, x => x.Price -= sum);
            }
            CreateDailyPackagePriceModels();
        }

        private void ChangeSinglePrice(decimal totalPrice)
        {
            InvoiceItems.AdjustLogisForNight(NightlyPackagePrice.From, totalPrice);
            CreateDailyPackagePriceModels();
        }

        private void CreateDailyPackagePriceModels()
        {
            // Without a bound callback the invoice items still change, but no rebuild is
            // requested.
            if (OnCreateDailyPackagePriceModels.HasDelegate)
                OnCreateDailyPackagePriceModels.InvokeAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column bg-white");
            builder.AddAttribute(2, "style", "border-radius: 10px;padding-left: 3px;");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "gap-1");
            // The bottom border separates a collapsible row from its expanded child list.
            builder.AddAttribute(5, "style", "display:grid; grid-template-columns:40px 40px 80px 11px;height:25px;" + (CanCollapse ? "border-bottom: 1px solid;" : ""));

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "style", "width: 40px;align-self: center;");
            builder.OpenElement(8, "b");
            builder.AddContent(9, NightlyPackagePrice.From.ToString("dd.MM."));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(10, "\r\n        ");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "style", "width: 40px;align-self: center;");
            builder.OpenElement(13, "b");
            builder.AddContent(14, NightlyPackagePrice.Until.ToString("dd.MM."));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(15, "\r\n        ");

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "style", "width: 80px;align-items: baseline;display: inline-flex;");
            builder.OpenComponent<STPriceInputForInvoiceDropdown<decimal>>(18);
            builder.AddAttribute(19, "Value", NightlyPackagePrice.DailyPrice);
            // Value is one-way here: edits go through OnPriceChange, which changes the invoice
            // items rather than the model.
            builder.AddAttribute(20, "ValueChanged", EventCallback.Factory.Create<decimal>(this, OnPriceChange));
            builder.AddAttribute(21, "ValueExpression", (Expression<Func<decimal>>)(() => NightlyPackagePrice.DailyPrice));
            builder.AddAttribute(22, "IsReadonly", IsReadOnly);
            builder.CloseComponent();
            builder.CloseElement();

            // Child rows are never given CanCollapse, so only top-level rows that have nested
            // nights show the chevron.
            if (CanCollapse && NightlyPackagePrice.NightlyPackagePrices.Count() > 0)
            {
                builder.OpenElement(23, "span");
                builder.AddAttribute(24, "class", "fa-solid " + (showDailyPackagePrices ? "fa-chevron-up" : "fa-chevron-down"));
                builder.AddAttribute(25, "style", "align-self: center;");
                builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleShowDailyPrices()));
                // Keeps the toggle click from reaching click handlers on enclosing elements.
                builder.AddEventStopPropagationAttribute(27, "onclick", true);
                builder.CloseElement();
            }
            builder.CloseElement();

            if (showDailyPackagePrices)
            {
                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "class", "d-flex flex-column");
                builder.AddAttribute(30, "style", "max-height:200px; overflow:auto;margin-left: -3px;");
                foreach (var nightlyPackagePrice in NightlyPackagePrice.NightlyPackagePrices)
                {
                    builder.OpenComponent<InvoiceItemsDropdownEntry>(31);
                    // nameof on this class's own parameters gives the names the child expects,
                    // since the child is the same type.
                    builder.AddAttribute(32, nameof(NightlyPackagePrice), nightlyPackagePrice);
                    builder.AddAttribute(33, nameof(IsReadOnly), IsReadOnly);
                    builder.AddAttribute(34, nameof(InvoiceItems), InvoiceItems);
                    // The child's callback points at this row's forwarding method, so the rebuild
                    // request passes upward one level at a time.
                    builder.AddAttribute(35, nameof(OnCreateDailyPackagePriceModels), EventCallback.Factory.Create(this, CreateDailyPackagePriceModels));
                    builder.CloseComponent();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
