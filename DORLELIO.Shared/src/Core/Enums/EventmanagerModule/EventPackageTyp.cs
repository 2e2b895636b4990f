using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.EventmanagerModule;

/// <summary>
/// Eventpaettyp
/// </summary>
public enum EventPackageTyp
{
    /// <summary>
    /// Raumpaket
    /// </summary>
    [Description("Raumpaket")]
    Venuepackage,
    /// <summary>
    /// Personenpaket
    /// </summary>   
    [Description("Personenpaket")]
    Personpackage
}
