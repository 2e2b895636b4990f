using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.EventmanagerModule;

/// <summary>
/// Person-Altersgruppe-Typ
/// </summary>
public enum PersonAgeGroup
{
    /// <summary>
    /// Erwachsener
    /// </summary>
    [Description("Erwachsener")]
    Adult = 0,

    /// <summary>
    /// Kind
    /// </summary>
    [Description("Kind")]
    Child = 1
}
