/*
 * Orders and filters dashboard grid sizes by the Rows and Columns stored in each enum member's
 * DashboardGrid attribute. Compare ranks two sizes with Unknown as the smallest. HasMin tests a
 * size against optional minimum column and row counts. Both read the attribute through
 * GetAttribute, so every member other than Unknown needs one, or reading Rows fails on null.
 */
using DORLELIO.Shared.Core.Enums.DashboardModule;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class DashboardGridSizeExtension
    {
        public static int Compare(this DashboardGridSize first, DashboardGridSize other)
        {
            int result;

            // Unknown on the left returns -1 even when other is also Unknown.
            if (first == DashboardGridSize.Unknown)
            {
                result = -1;
            }
            else if (other == DashboardGridSize.Unknown)
            {
                result = 1;
            }
            else
            {
                var f = first.GetAttribute<DashboardGrid>();
                var o = other.GetAttribute<DashboardGrid>();

                // A size with more rows counts as larger only when it also has at least as many
                // columns; for example, 3 rows by 2 columns against 2 rows by 4 columns returns
                // -1.
                if (f.Rows > o.Rows)
                {
                    if (f.Columns >= o.Columns)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = -1;
                    }
                }
                else if (f.Rows == o.Rows)
                {
                    if (f.Columns > o.Columns)
                    {
                        result = 1;
                    }
                    else if (f.Columns == o.Columns)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = -1;
                    }
                }
                else
                {
                    result = -1;
                }
            }

            return result;
        }

        public static bool HasMin(this DashboardGridSize grid, int? columns = null, int? rows = null)
        {
            bool result = false;

            // With neither minimum given, or with Unknown, the result stays false; otherwise every
            // given minimum must hold, so a 2-row, 3-column size passes HasMin(columns: 2) but
            // fails HasMin(columns: 2, rows: 3).
            if (columns != null || rows != null)
            {
                if (grid != DashboardGridSize.Unknown)
                {
                    result = true;

                    var f = grid.GetAttribute<DashboardGrid>();

                    if (columns != null)
                    {
                        result &= f.Columns >= columns;
                    }

                    if (rows != null)
                    {
                        result &= f.Rows >= rows;
                    }
                }
            }


            return result;
        }
    }
}
