/*
 * Splits a page into a details area and a table area whose heights are held as CSS strings. The
 * heights change either through a toggle or by dragging a handle. A drag runs OnMouseDown, then
 * OnMouseMove on each move, then OnMouseUp, which sizes the details area from the pointer position
 * and resets the drag state.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
namespace DORLELIO.Blazor.Shared.Components;

public partial class DetailPage<TSelectedItem> where TSelectedItem : class
{
    private string tableDivHeight = "calc(100% - 60px)";
    private string detailsDivHeight = "50px;";
    private string displayMovementDiv = "none;";
    private string displayGhostbarStyle = "none;";
    /// <summary>
    /// Last pointer Y in pixels during a drag; 0 means no move was seen, and OnMouseUp then keeps
    /// the current sizes.
    /// </summary>
    private int ghostbarStyle = 0;
    private bool isHandlerDragging = false;


    [CascadingParameter]
    public IModalService ModalService { get; set; }

    [Parameter]
    public TSelectedItem SelectedItem { get; set; }

    [Parameter]
    public RenderFragment TopRowChildContent { get; set; }

    [Parameter]
    public RenderFragment DetailsChildContent { get; set; }

    [Parameter]
    public RenderFragment TableChildContent { get; set; }
    /// <summary>
    /// Starts with details filling all but 60px and the table at 60px, replacing the field
    /// initializers.
    /// </summary>
    protected override void OnInitialized()
    {
        detailsDivHeight = "calc(100% - 60px);";
        tableDivHeight = "60px;";
        displayMovementDiv = "none;";
    }


    private void SetDivsHeight()
    {
        displayMovementDiv = "none;";

        // Toggles between that layout and a 50/50 split.
        if (detailsDivHeight != "calc(100% - 60px);")
        {
            detailsDivHeight = "calc(100% - 60px);";
            tableDivHeight = "60px;";
        }
        else
        {
            detailsDivHeight = "50%;";
            tableDivHeight = "50%;";
        }
    }

    private void OnMouseMove(MouseEventArgs e)
    {
        ghostbarStyle = (int)e.ClientY;
    }

    private void OnMouseDown()
    {
        isHandlerDragging = true;
        displayMovementDiv = "block;";
        displayGhostbarStyle = "block;";
    }

    private void OnMouseUp(MouseEventArgs e)
    {
        if (isHandlerDragging)
        {
            int topHeaderHeight = 70;
            // Subtracts the 70px top header so the details area ends at the pointer: ClientY 370
            // gives 300px and a table of calc(100% - 300px), while ClientY 100 gives 30, which is
            // raised to the 50px floor.
            double height = e.ClientY - topHeaderHeight;


            int topLimit = 50;
            if (ghostbarStyle != 0)
            {
                detailsDivHeight = (System.Math.Max(topLimit, height)).ToString() + "px";
                tableDivHeight = "calc(100% - " + detailsDivHeight + ")";
            }
        }
        isHandlerDragging = false;

        displayMovementDiv = "none;";
        displayGhostbarStyle = "none;";
        ghostbarStyle = 0;
    }
}
