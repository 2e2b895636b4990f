namespace DORLELIO.Shared.Core.Enums.ReservationModule
{
    /// <summary>
    /// Verhaltensangaben die sich auf das kopieren von bereits bestehenden Reservationen den Reservations-Details Ansich im ReservationDetailsPage betrifft
    /// </summary>
    [Flags] // can be combined
    public enum ReservationDetailPageBehavior
    {
        /// <summary>
        /// Powers of two so values combine; for example, FromReservationSchedule |
        /// PreselectAllReservationRooms is 5.
        /// </summary>
        None = 0,

        // Originating Page
        FromReservationSchedule = 1,
        OpenPageAsCancelPage = 2,
        PreselectAllReservationRooms = 4
    }
}
