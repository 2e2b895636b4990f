/*
 * Carries one entry of an automatic item booking rule: an optional charge group, optional UTC date
 * and price bounds, a yearly flag and a value.
 */
namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public class AutomaticItemBookingRuleContentEntryDTO
{
    public Guid Id { get; set; }

    public Guid? ChargeGroupId { get; set; }

    public bool Yearly { get; set; }

    public DateTime? FromUtc { get; set; }
    public DateTime? UntilUtc { get; set; }

    public decimal? FromLogisPrice { get; set; }
    public decimal? UntilLogisPrice { get; set; }

    public decimal Value { get; set; }
}
