/*
 * Attribute holding a column and a row count, fixed once the constructor sets them.
 */
namespace DORLELIO.Shared.Core.Enums.DashboardModule
{
    public class DashboardGrid : Attribute
    {
        public readonly int Columns;
        public readonly int Rows;
        public DashboardGrid(int columns, int rows)
        {
            Columns = columns;
            Rows = rows;
        }
    }
}
