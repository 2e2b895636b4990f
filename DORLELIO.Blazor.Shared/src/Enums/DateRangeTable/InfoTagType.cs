namespace DORLELIO.Blazor.Shared.Enums.DateRangeTable
{
    /// <summary>
    /// Kind of info tag a room row can show.
    /// </summary>
    public enum InfoTagType
    {
        /// <summary>
        /// Shows an info tag indicating that the room is out of order
        /// </summary>
        OutOfOrder,
        /// <summary>
        /// Shows an info tag indicating that the is a virtual room.
        /// </summary>
        VirtualRoom
    }
}
