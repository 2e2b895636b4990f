/*
 * Holds the row tree for a grid: each row has display text and flags, a list of dated values, and
 * child rows of the same type.
 */
namespace DORLELIO.Blazor.Shared.Helpers
{
    public class GridViewRowHelper
    {
        public GridViewRowHelper()
        {
            // Both lists start empty, so new rows can be added to or looped over without null
            // checks.
            this.Childs = new List<GridViewRowHelper>();
            this.Values = new List<GridViewValueHelper>();
        }

        public Guid? RoomCategoryId { get; set; }
        
        public string Text { get; set; }
        
        public bool TextBold { get; set; }
        
        public bool Expanded { get; set; }
        
        public bool RenderDragZone { get; set; }
        
        /// <summary>
        /// Holds one string value for each Date, rendered as the row's cells.
        /// </summary>
        public List<GridViewValueHelper> Values { get; set; }
        
        /// <summary>
        /// These are the nested rows, which can nest to any depth.
        /// </summary>
        public List<GridViewRowHelper> Childs { get; set; }
    }

    public class GridViewValueHelper
    {
        public DateTime Date { get; set; }

        public string Value { get; set; }
    }
}
