namespace DORLELIO.Blazor.Shared.Enums.DateRangeTable
{
    /// <summary>
    /// The values are set explicitly. Move shifts the whole stay, and the other two change only the
    /// arrival or only the departure date.
    /// </summary>
    public enum DragMode
    {
        /// <summary>
        /// Move the reservation within the grid
        /// </summary>
        Move = 0,
        /// <summary>
        /// To determine when the reservation is being dragged to the arrival date
        /// </summary>
        DragArrival = 1,
        /// <summary>
        /// To determine when the reservation is being dragged to the departure date
        /// </summary>
        DragDeparture = 2
    }
}
