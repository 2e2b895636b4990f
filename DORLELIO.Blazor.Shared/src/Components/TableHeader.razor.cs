/*
 * Renders a grid header with the title, an optional search field, optional custom content and a
 * gear button that opens a popover for choosing and ordering the visible columns. Column choices
 * are kept in session storage under a key derived from Title. They are read once at initialization
 * and written when the popover hides or its form submits. Each load or save pushes the list to the
 * parent through AvailableColumnsChanged. Filter text goes to the parent on key-up, and the sort
 * button switches between alphabetical order and the order from before sorting.
 */
#pragma warning disable

using Blazored.SessionStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using DORLELIO.Blazor.Shared.Models;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Checkbox;
using Galbelix.Blazor.Components.GalbelixComponents.Text;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;
using System.Linq.Expressions;
using System.Text;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace DORLELIO.Blazor.Shared.Components;

public class TableHeader : ComponentBase
{
    [Parameter]
    public List<GridViewItem> AvailableColumns { get; set; } = new List<GridViewItem>();

    [Inject]
    private ISessionStorageService sessionStorage { get; set; }

    [Inject]
    private ILogger<TableHeader> logger { get; set; }

    [Parameter]
    public EventCallback<string> OnTextChange { get; set; }

    public string FilterText { get; set; } = "";
    private bool generatePopover = false;
    private string firstColStyle = "";

    /// <summary>
    /// Snapshot of the column order from before alphabetical sorting. Empty means the list is
    /// unsorted, and non-empty means it is sorted. It holds the same item objects as
    /// AvailableColumns, so visibility toggled while sorted carries over when the order is
    /// restored.
    /// </summary>
    private List<GridViewItem> originalAvailableColumns = new();

    [Parameter]
    public string Title { get; set; }

    [Parameter]
    public EventCallback<List<GridViewItem>> AvailableColumnsChanged { get; set; }

    /// <summary>
    /// Shown in the sort button label as "Sortieren (Standard)" or "Sortieren (A-Z)". OrderColumns
    /// switches it between the two.
    /// </summary>
    private string sortBy = "Standard";

    [Parameter]
    public bool HideSearchField { get; set; } = false;

    [Parameter]
    public bool HideColumnSelector { get; set; } = false;

    [Parameter]
    public RenderFragment CustomHeaderContent { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // Stored settings and the popover only apply when the parent supplies columns. A null or
        // empty list leaves the gear button and the popover unrendered.
        if (AvailableColumns != null && AvailableColumns.Count > 0)
        {
            generatePopover = true;
            // Title is the base of the storage key, so headers with the same title share saved
            // column settings and headers with different titles keep them apart.
            await ReadSessionStorage(Title);
        }
    }

    public async Task OnTextChangeHandler(KeyboardEventArgs args)
    {
        try
        {
            if (OnTextChange.HasDelegate)
            {
                await OnTextChange.InvokeAsync(FilterText);
            }
        }
        catch (Exception e)
        {
            // Errors from the parent's handler are logged here and not passed up to the event
            // dispatcher.
            logger.LogError(e, "OnTextChange()");
        }
    }

    private void OrderColumns()
    {
        // Works as a toggle. With no snapshot, the current order is saved and the list is sorted
        // in place by GridViewItem's own comparison. With a snapshot, the saved order is put back
        // and the snapshot is cleared, so the next click sorts again.
        if (originalAvailableColumns.Count == 0)
        {
            sortBy = "A-Z";
            // A separate list is needed because Sort reorders AvailableColumns in place. Copying
            // the references keeps the order from before sorting.
            originalAvailableColumns = new List<GridViewItem>(AvailableColumns);
            AvailableColumns.Sort();
        }
        else
        {
            sortBy = "Standard";
            AvailableColumns = originalAvailableColumns;
            originalAvailableColumns = new List<GridViewItem>();
        }
    }

    /// <summary>
    /// Key is the UTF-8 Base64 of the title, cut at the first '=' padding, plus "_SelectedColumns".
    /// Example: "Ab" gives "QWI=", so the key is "QWI_SelectedColumns". An empty title gives
    /// "_SelectedColumns". A null title is treated as an empty title.
    /// </summary>
    private async Task ReadSessionStorage(string key)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(key ?? "");
        storageSaveKey = Convert.ToBase64String(bytes); 

        int equalSignIndex = storageSaveKey.IndexOf("=");
        if (equalSignIndex > 0)
            storageSaveKey = storageSaveKey.Remove(equalSignIndex) + "_SelectedColumns";
        else
            storageSaveKey += "_SelectedColumns";

        // The current layout is restored before the original order, so the name matching below can
        // find its items.
        if (await sessionStorage.ContainKeyAsync(storageSaveKey) == true)
        {
            string savedColumns = await sessionStorage.GetItemAsync<string>(storageSaveKey);
            AvailableColumns = JsonConvert.DeserializeObject<List<GridViewItem>>(savedColumns);
            // Replaces the list the parent passed in with the stored one and hands it back, so the
            // grid shows the saved columns.
            await AvailableColumnsChanged.InvokeAsync(AvailableColumns);
        }

        if (await sessionStorage.ContainKeyAsync(storageSaveKey + "_orig") == true)
        {
            string savedColumns = await sessionStorage.GetItemAsync<string>(storageSaveKey + "_orig");
            var savedOrig = JsonConvert.DeserializeObject<List<GridViewItem>>(savedColumns);
            // Each saved original entry is swapped for the object with the same Name in the
            // restored list, so both lists share items and visibility edits stay in step. An entry
            // with no match keeps its deserialized copy.
            originalAvailableColumns = savedOrig.Select(o => AvailableColumns.FirstOrDefault(c => c.Name == o.Name) ?? o).ToList();
        }
    }

    private string storageSaveKey = "";
    private bool visible = false;
    private async void SaveColumns()
    {
        // If every column was unchecked, all are switched back on, so the grid never ends up with
        // nothing visible. Example: three hidden columns all become visible.
        if (AvailableColumns.Exists(c => c.IsVisible) == false)
        {
            foreach (var column in AvailableColumns)
                column.IsVisible = true;
        }

        string saveString = JsonConvert.SerializeObject(AvailableColumns);
        // The order from before sorting is stored as well, so a reload keeps the sorted state and
        // can still go back to the earlier order.
        string saveStringOrig = JsonConvert.SerializeObject(originalAvailableColumns);

        await sessionStorage.SetItemAsStringAsync(storageSaveKey, saveString);
        await sessionStorage.SetItemAsStringAsync(storageSaveKey + "_orig", saveStringOrig);
        // Closing the popover here also covers the Close submit button, which reaches this method
        // through the form.
        visible = false;

        await AvailableColumnsChanged.InvokeAsync(AvailableColumns);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed per source position so the renderer can match elements
        // between renders. New elements need numbers not used elsewhere in this method.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "table-header row");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col items-center uppercase");
        builder.AddAttribute(4, "style", firstColStyle);
        builder.OpenElement(5, "span");
        builder.AddContent(6, Title);
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(7, "\r\n\r\n    ");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "col items-center-right");
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "table-tools");

        if (!HideSearchField)
        {
            builder.OpenComponent<STSearchField>(12);
            builder.AddAttribute(13, "OnKeyUp", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnTextChangeHandler));
            builder.AddAttribute(14, "Value", FilterText);
            builder.AddAttribute(15, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => FilterText = value));
            builder.AddAttribute(16, "ValueExpression", (Expression<Func<string>>)(() => FilterText));
            builder.CloseComponent();
        }

        if (CustomHeaderContent != null)
        {
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "col items-center");
            builder.AddContent(19, CustomHeaderContent);
            builder.CloseElement();
        }

        // The gear button carries the fixed Id that the popover below uses as its TargetId, so the
        // two strings must stay identical.
        if (generatePopover && !HideColumnSelector)
        {
            builder.OpenComponent<STButton>(20);
            builder.AddAttribute(21, "CssClass", "btn btn-outline-white margin-left-auto p-0 btn-round no-border");
            builder.AddAttribute(22, "Id", "GridButtonPreferences");
            builder.AddAttribute(23, "ChildContent", (RenderFragment)(buttonContent =>
            {
                buttonContent.AddMarkupContent(24, "<img src=\"/icons/icon_einstellungszahnrad.svg\" class=\"btn-icon-white\">");
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Rendered after the header div is closed, as a sibling of the toolbar rather than inside
        // it. The count is checked again because the stored list may have replaced the parameter.
        if (generatePopover && AvailableColumns.Count > 0 && !HideColumnSelector)
        {
            builder.OpenComponent<STTooltip>(25);
            // Hiding the popover by any route saves the columns, so closing it is enough to
            // persist changes.
            builder.AddAttribute(26, "OnHide", EventCallback.Factory.Create(this, SaveColumns));
            builder.AddAttribute(27, "TargetId", "GridButtonPreferences");
            builder.AddAttribute(28, "Interactive", true);
            builder.AddAttribute(29, "Theme", "popup");
            builder.AddAttribute(30, "Placement", TooltipPlacement.Bottom);
            builder.AddAttribute(31, "Trigger", TooltipTrigger.Click);
            builder.AddAttribute(32, "Visible", visible);
            // Keeps visible in step with the tooltip, so that SaveColumns can close the popover by
            // setting the field to false.
            builder.AddAttribute(33, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => visible = value));
            builder.AddAttribute(34, "TooltipContent", (RenderFragment<STTooltip>)(tooltip => tooltipContent =>
            {
                tooltipContent.AddMarkupContent(35, "<h5>Verfügbare Spalten:</h5>\r\n\r\n            ");

                tooltipContent.OpenComponent<STButton>(36);
                tooltipContent.AddAttribute(37, "CssClass", "btn btn-lightblue");
                tooltipContent.AddAttribute(38, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OrderColumns));
                tooltipContent.AddAttribute(39, "Label", "Sortieren (" + sortBy + ")");
                tooltipContent.CloseComponent();
                tooltipContent.AddMarkupContent(40, "\r\n\r\n            ");

                tooltipContent.OpenComponent<EditForm>(41);
                tooltipContent.AddAttribute(42, "Model", AvailableColumns);
                tooltipContent.AddAttribute(43, "OnSubmit", EventCallback.Factory.Create<EditContext>(this, SaveColumns));
                tooltipContent.AddAttribute(44, "ChildContent", (RenderFragment<EditContext>)(columnContext => formContent =>
                {
                    // Each foreach iteration has its own column variable, so every checkbox lambda
                    // writes to its own item's IsVisible.
                    foreach (var column in AvailableColumns)
                    {
                        formContent.OpenComponent<STCheckbox>(45);
                        formContent.AddAttribute(46, "Label", column.Name);
                        formContent.AddAttribute(47, "Value", column.IsVisible);
                        formContent.AddAttribute(48, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool value) => column.IsVisible = value));
                        formContent.AddAttribute(49, "ValueExpression", (Expression<Func<bool>>)(() => column.IsVisible));
                        formContent.CloseComponent();
                    }

                    formContent.OpenComponent<STButton>(50);
                    formContent.AddAttribute(51, "CssClass", "btn btn-lightblue");
                    formContent.AddAttribute(52, "Label", "Schliessen");
                    // Submitting the EditForm runs SaveColumns through OnSubmit.
                    formContent.AddAttribute(53, "ButtonType", ButtonType.Submit);
                    formContent.CloseComponent();
                }));
                tooltipContent.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
