using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.AdminstrationModule.Journals;

namespace DORLELIO.Shared.Core.DTOs.AdministrationModule.Journals;

/// <summary>
/// One journal entry of an object: what happened (Type, with optional AdditionalInfo), when, by
/// whom, and the value before and after.
/// </summary>
public class JournalDTO : EntityDTO
{
    public DateTime? DateTime { get; set; }
    public string OldValue { get; set; }
    public string NewValue { get; set; }
    public JournalType Type { get; set; }
    public string AdditionalInfo { get; set; }
    public string UserName { get; set; }
}
