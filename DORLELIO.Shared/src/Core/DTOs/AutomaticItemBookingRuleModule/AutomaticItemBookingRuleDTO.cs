/*
 * Carries the full form of an automatic item booking rule: its name and status, filter sets of
 * reservation room statuses and Guid-keyed market codes, source codes and room categories, the
 * reservation moment settings, the article to book, the rule type with an optional fast booking
 * interval, and its content entries.
 */
using DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using ReservationMomentTypeEnum = DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule.ReservationMomentType;
using AutomaticItemBookingRuleTypeEnum = DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule.AutomaticItemBookingRuleType;
using DORLELIO.Shared.MasterDataModule.Enums;

namespace DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;

public class AutomaticItemBookingRuleDTO
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public Status Status { get; set; }

    public ICollection<ReservationRoomStatus> ReservationRoomStatuses { get; set; }

    public ICollection<Guid> MarketCodes { get; set; }
    public ICollection<Guid> SourceCodes { get; set; }

    public ICollection<Guid> RoomCategories { get; set; }

    public ReservationMomentType ReservationMomentType { get; set; }
    /// <summary>
    /// Both the moment value and the moment time are nullable, so a rule may carry neither, either
    /// or both next to its moment type.
    /// </summary>
    public int? ReservationMomentValue { get; set; }

    public DateTime? ReservationMomentTimeUTC { get; set; }

    public Guid ArticleId { get; set; }

    public AutomaticItemBookingRuleType RuleType { get; set; }

    public FastBookingInterval? FastBookingInterval { get; set; }

    /// <summary>
    /// Nothing here initialises this collection, so it stays null until a caller assigns it.
    /// </summary>
    public ICollection<AutomaticItemBookingRuleContentEntryDTO> RuleEntries { get; set; }
}
