namespace DORLELIO.Shared.Core.Enums.PricingSystem;

/// <summary>
/// Determines which overnight stay a pricing item belongs to
/// </summary>
public enum NightBelonging
{
    /// <summary>
    /// Values step by ten, leaving room to insert new entries between existing ones without
    /// renumbering.
    /// </summary>
    PreviousNight = 0,
    FollowingNight = 10,

    /// <summary>
    /// Specific for arrival days to display arrival-day + following night prices
    /// </summary>
    FirstNightAndPrevious = 20,
}
