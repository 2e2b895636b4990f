/*
 * Offers four overloads: non-generic and generic, each with or without format arguments. The
 * argument forms use the description as a String.Format pattern.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using System;

namespace DORLELIO.Shared.Core.ErrorCodes.MessageModule
{
    /// <summary>
    /// Wraps AutomaticItemBookingModuleErrors values as failed DORLELIOResult instances. The description
    /// is the message text.
    /// </summary>
    public static class AutomaticItemBookingModuleExtension
    {
        /// <summary>
        /// Uses the description verbatim, so any {0} in it stays in the message text.
        /// </summary>
        public static DORLELIOResult ToDORLELIOResult(this AutomaticItemBookingModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this AutomaticItemBookingModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        public static DORLELIOResult ToDORLELIOResult(this AutomaticItemBookingModuleErrors error, params string[] messageArgs)
        {
            // Each {n} in the description takes messageArgs[n]. A placeholder with no matching
            // argument, or a literal brace, throws FormatException.
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail(message);
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this AutomaticItemBookingModuleErrors error, params string[] messageArgs)
        {
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail<T>(message);
        }
    }
}
