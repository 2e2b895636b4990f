namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

/// <summary>
/// This class represents the client specific master data (restrictions),
/// represented by room category, rate template, package.
/// </summary>
public class ClientSpecificMasterdataRestriction
{
    /// <summary>
    /// A null argument is stored as an empty sequence, so the properties are never null. The
    /// sequences are kept as given, without copying or removing duplicates.
    /// </summary>
    public ClientSpecificMasterdataRestriction(
        IEnumerable<Guid> relevantRoomCategories,
        IEnumerable<Guid> relevantRateTemplates,
        IEnumerable<Guid> relevantPackages)
    {
        // Callers can enumerate these properties without a null check; an empty sequence here
        // means no ids were given.
        RelevantRoomCategories = relevantRoomCategories ?? Enumerable.Empty<Guid>();
        RelevantRateTemplates = relevantRateTemplates ?? Enumerable.Empty<Guid>();
        RelevantPackages = relevantPackages ?? Enumerable.Empty<Guid>();
    }

    /// <summary>
    /// Gets the restricted room category ids.
    /// </summary>
    /// <value>
    /// The room category ids.
    /// </value>
    public IEnumerable<Guid> RelevantRoomCategories { get; private set; }

    /// <summary>
    /// Gets the restricted rate template ids.
    /// </summary>
    /// <value>
    /// The rate template ids.
    /// </value>
    public IEnumerable<Guid> RelevantRateTemplates { get; private set; }

    /// <summary>
    /// Gets the restricted package ids.
    /// </summary>
    /// <value>
    /// The package ids.
    /// </value>
    public IEnumerable<Guid> RelevantPackages { get; private set; }
}
