/*
 * Flattened list view of a rule in which article name, rule type and moment type are plain strings
 * rather than ids or enums, keyed by Id through IId.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.MasterDataModule.Enums;

namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public class AutomaticItemBookingRuleOverviewDTO : IId
{
    public Guid Id { get; set; }

    public string Name { get; set; }
    
    public string ArticleName { get; set; }
    
    public string RuleType { get; set; }
    
    public string ReservationMomentType { get; set; }

    public Status Status { get; set; }
}
