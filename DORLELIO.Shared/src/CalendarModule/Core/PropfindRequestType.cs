namespace DORLELIO.Shared.CalendarModule.Core
{
    /// <summary>
    /// Controls the property-query body. AllPropertiesImplied sends no body, leaving all properties
    /// to be returned by default.
    /// </summary>
    public enum PropfindRequestType
    {
        /// <summary>
        /// All properties are requested to be returned.
        /// </summary>
        AllProperties,
        /// <summary>
        /// Only the given properties are requested to be returned.
        /// </summary>
        NamedProperties,
        /// <summary>
        /// All properties are to be returned.
        /// </summary>
        /// <remarks>
        /// No request body.
        /// </remarks>
        AllPropertiesImplied,
    }
}
