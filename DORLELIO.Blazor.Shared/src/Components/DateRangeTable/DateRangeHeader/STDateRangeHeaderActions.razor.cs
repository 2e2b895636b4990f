using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Components.Date;
using System.Linq.Expressions;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeHeader;

/// <summary>
/// ST daterange header component for selecting specific dates.
/// </summary>
public class STDateRangeHeaderActions : ComponentBase, IDisposable
{
    /// <summary>
    /// Holds the selected date
    /// </summary>
    private DateTime selectedDate;

    /// <summary>
    /// Edit context without a model, used to host the date input.
    /// </summary>
    private EditContext voidContext = new EditContext(new object());

    /// <summary>
    /// Identifier used to subscribe to the date organizer service.
    /// </summary>
    private Guid id = Guid.NewGuid();

    /// <summary>
    /// /// Holds the daterange table date organizer service.
    /// </summary>
    [Inject]
    private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set;} = default!;

    /// <summary>
    /// Called after the component has initialized. Subscribes to datechange and gets the seleced date from the daterange table date organizer services.
    /// </summary>
    protected override void OnInitialized()
    {
        // The subscription is keyed by this instance's id, so Dispose can remove exactly this
        // handler and no other.
        dateRangeTableDateOrganizierService.AddToEventHandler(id.ToString(), DateRangeChanged);
        // The service holds a DateOnly. Adding midnight turns it into the DateTime the date input
        // binds to.
        selectedDate = dateRangeTableDateOrganizierService.GetSelectedDate().ToDateTime(new TimeOnly());
    }

    
    /// <summary>
    /// Handles date change events.
    /// </summary>
    private Task DateRangeChanged(List<DateOnly> e)
    {
        // The selected date is read back from the service, because the list passed in holds the
        // range dates, not the selection.
        selectedDate = dateRangeTableDateOrganizierService.GetSelectedDate().ToDateTime(new TimeOnly());
        // This runs from a service callback rather than a UI event, so a re-render has to be
        // requested here.
        StateHasChanged();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Selects the current date in the dateService
    /// </summary>
    private void SelectCurrentDate()
    {
        // Only the year, month and day of local time are passed on; the time of day is dropped.
        dateRangeTableDateOrganizierService.SetSelectedDate(new DateOnly(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day));
    }
    
    /// <summary>
    /// Updates the selected date
    /// </summary>
    /// <param name="dateTime"></param>
    private void DateSelected(DateTime dateTime)
    {
        // Any time of day from the input is discarded before it reaches the service.
        dateRangeTableDateOrganizierService.SetSelectedDate(new DateOnly(dateTime.Year, dateTime.Month, dateTime.Day));
    }

    /// <summary>
    /// Unsubscribes from event handler
    /// </summary>
    public void Dispose()
    {
        dateRangeTableDateOrganizierService.RemoveToEventHandler(id.ToString());
    }

    /// <summary>
    /// Renders the header cell with the "today" button and the date input.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "th");
        builder.AddAttribute(1, "class", "st-daterange-table-header-cell");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "st-daterange-table-header-cell-wrapper");

        builder.OpenComponent<STButton>(4);
        builder.AddAttribute(5, "Label", "Heute");
        builder.AddAttribute(6, "CssClass", "btn btn-blue");
        builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SelectCurrentDate));
        builder.CloseComponent();

        // The form only hosts the date input; its context wraps a bare object and carries no data
        // of its own.
        builder.OpenComponent<EditForm>(8);
        builder.AddAttribute(9, "Model", voidContext);
        builder.AddAttribute(10, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
        {
            formBuilder.OpenComponent<STDateInput<DateTime>>(11);
            formBuilder.AddAttribute(12, "HideLabel", true);
            formBuilder.AddAttribute(13, "Label", "Datum");
            formBuilder.AddAttribute(14, "OnChange", EventCallback.Factory.Create<DateTime>(this, DateSelected));
            formBuilder.AddAttribute(15, "Value", selectedDate);
            // ValueChanged and ValueExpression complete the two-way binding pattern on the local
            // field. The service itself is only updated through OnChange.
            formBuilder.AddAttribute(16, "ValueChanged", EventCallback.Factory.Create<DateTime>(this, value => selectedDate = value));
            formBuilder.AddAttribute(17, "ValueExpression", (Expression<Func<DateTime>>)(() => selectedDate));
            formBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }
}
