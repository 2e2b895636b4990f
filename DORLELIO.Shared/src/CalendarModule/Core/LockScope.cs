namespace DORLELIO.Shared.CalendarModule.Core
{
    /// <summary>
    /// Lock sharing mode.
    /// </summary>
    public enum LockScope
    {
        /// <summary>
        /// Lock is Shared.
        /// </summary>
        Shared,

        /// <summary>
        /// Lock is Exclusive.
        /// </summary>
        Exclusive
    }
}
