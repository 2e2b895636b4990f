namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

/// <summary>
/// Bundles an event search request with its response for context passing (e.g., between pages).
/// </summary>
public class EventSearchRequestBundle
{
    /// <summary>
    /// The search parameters used to query event availability.
    /// </summary>
    public EventSearchRequest Request { get; set; }

    /// <summary>
    /// The results returned from the event search.
    /// </summary>
    public EventSearchResponse Response { get; set; }
}
