using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class IValidityPeriodExtensions
    {
        /// <summary>
        /// Checks if item overlaps with other and vice versa
        /// </summary>
        public static bool Overlaps(this IValidityPeriod item, IValidityPeriod other)
            => item.ValidFrom <= other.ValidTo && other.ValidFrom <= item.ValidTo;
    }
}
