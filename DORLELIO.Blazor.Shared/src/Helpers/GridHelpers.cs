/*
 * Works out grid height, width and row height in pixels from the available window size and the
 * number of rows. The height grows by 35 px per row plus fixed space for buttons and padding, up
 * to a limit set by the window height.
 */
using DORLELIO.Blazor.Shared.Models;
using Galbelix.Blazor.Models;

namespace DORLELIO.Blazor.Shared.Helpers
{
    public static class GridHelpers
    {
        public static GridDimensions GetGridDimensions(Dimension dimensions, int viewModelCount)
        {
            string gridHeight = "100%";
            string gridWidth = "100%";

            int gridRowHeight = 35;
            int buttonHeight = 80;
            int bottomPaddingMin = 70;
            int sideBarWidth = 250;
            int rightMenuWidth = 100;
            int paddingGrid = 30;
            int headerHeight = 40;
            int footerHeight = 45;
            int pagerHeight = 27;

            // For example, 10 rows give 10 * 35 + 80 + 30 = 460.
            int gridHeightInt = viewModelCount * gridRowHeight + buttonHeight + paddingGrid;

            // With a window height of 900, the limit is 900 - 80 - 70 = 750, so 460 stays as it
            // is.
            int gridMaxHeight = (int)(dimensions?.Height - buttonHeight - bottomPaddingMin)!;

            if (gridHeightInt > gridMaxHeight)
            {
                gridHeightInt = gridMaxHeight;
            }

            // The row height comes from the height limit, not the row count, as if 20 rows had to
            // fit: (750 - 40 - 45 - 27) / 20 = 31 in integer division.
            gridRowHeight = (gridMaxHeight - headerHeight - footerHeight - pagerHeight) / 20; 

            // Any value below 32, such as 31, is set to 30; 32 and above are kept.
            if(gridRowHeight < 32)
            {
                gridRowHeight = 30;
            }

            gridHeight = gridHeightInt.ToString() + "px";

            // The width is the window width minus the sidebar and right menu, so a width of 1600
            // gives "1250px" whatever the row count.
            var gridMaxWidth = (int)(dimensions?.Width - sideBarWidth - rightMenuWidth)!;

            gridWidth = gridMaxWidth.ToString() + "px";

            return new GridDimensions
            {
                GridHeight = gridHeight,
                GridWidth = gridWidth,
                GridRowHeight = gridRowHeight
            };
        }
    }
}
