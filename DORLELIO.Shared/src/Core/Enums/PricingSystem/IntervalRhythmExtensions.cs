/*
 * Maps each IntervalRhythm to the NightBelonging it uses, and compares a rhythm against a given
 * belonging.
 */
using System;

namespace DORLELIO.Shared.Core.Enums.PricingSystem
{
    public static class IntervalRhythmExtensions
    {
        public static NightBelonging GetNightBelonging(this IntervalRhythm intervalRhythm)
        {
            // Anreisetag and Einmalig share FollowingNight, so BelongsTo(FollowingNight) is true
            // for both. Any unlisted rhythm throws, and BelongsTo throws with it.
            switch (intervalRhythm)
            {
                case IntervalRhythm.Täglich:
                    return NightBelonging.FirstNightAndPrevious;
                case IntervalRhythm.Anreisetag:
                    return NightBelonging.FollowingNight;
                case IntervalRhythm.Abreisetag:
                    return NightBelonging.PreviousNight;
                case IntervalRhythm.Einmalig:
                    return NightBelonging.FollowingNight;
                default:
                    throw new Exception("");
            }
        }

        public static bool BelongsTo(this IntervalRhythm intervalRhythm, NightBelonging nightBelonging)
        {
            return intervalRhythm.GetNightBelonging() == nightBelonging;
        }
    }
}
