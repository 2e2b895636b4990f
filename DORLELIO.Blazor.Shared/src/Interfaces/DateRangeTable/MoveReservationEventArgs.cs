namespace DORLELIO.Blazor.Shared.Interfaces.DateRangeTable
{
    /// <summary>
    /// Drop target of a finished reservation drag: the date and the rank of the row under the
    /// pointer. The end of an arrival or departure drag passes the date only, with rank 0; the
    /// remaining arguments are passed empty by every caller and not kept.
    /// </summary>
    public class MoveReservationEventArgs : EventArgs
    {
        public MoveReservationEventArgs(DateOnly date, int rank, object? target = null, bool first = false, bool second = false)
        {
            Date = date;
            Rank = rank;
        }

        public DateOnly Date { get; }
        public int Rank { get; }
    }
}
