using System;

namespace DORLELIO.Shared.Core.Interfaces
{
    /// <summary>
    /// This interface provides access to DateTime-Values with special focus on Today
    /// </summary>
    public interface IDateTimeProvider
    {
        /// <summary>
        /// Time access goes through this interface so the current time can be substituted.
        /// </summary>
        DateTime Now();

        DateTime Today();
        
        DateTime UtcNow();
    }
}
