using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.CancellationPolicy;

/// <summary>
/// Values are implicit from 0 in declaration order (Fixed 0 to After_Booking 3), so reordering
/// changes what each number means.
/// </summary>
public enum CancellationPolicyWarrantyType
{
    /// <summary>
    /// Pauschal
    /// </summary>
    [Description("Pauschal")]
    Fixed,

    /// <summary>
    /// am Anreisetag mit Uhrzeit
    /// </summary>
    [Description("Am Anreisetag mit Uhrzeit")]
    DayTime,

    /// <summary>
    /// Zeitraum vor Anreise
    /// </summary>
    [Description("Zeitraum Vor Anreise")]
    Before_Arrival,

    /// <summary>
    /// Zeitraum nach Buchung
    /// </summary>
    [Description("Zeitraum Nach Buchung")]
    After_Booking
}
