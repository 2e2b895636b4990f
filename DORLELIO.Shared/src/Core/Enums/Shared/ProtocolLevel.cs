namespace DORLELIO.Shared.Core.Enums.Shared
{
    /// <summary>
    /// LogLevel based on https://depi.telerik.com/r/kdE4pgt
    /// </summary>
    public enum ProtocolLevel
    {
        /// <summary>
        /// Severity rises from Trace 0 to Critical 5, so levels can be compared numerically.
        /// </summary>
        Trace = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Critical = 5
    }
}
