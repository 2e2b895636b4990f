/*
 * Offers four overloads: non-generic and generic, each with or without format arguments. The
 * argument overloads hand the description to String.Format as a composite format, with messageArgs
 * as its argument list.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using System;

namespace DORLELIO.Shared.Core.ErrorCodes.AccountingModule
{
    /// <summary>
    /// Wraps AccountingModuleErrors values as failed DORLELIOResult instances. The description is the
    /// message text.
    /// </summary>
    public static class AccountingModuleErrorsExtension
    {
        public static DORLELIOResult ToDORLELIOResult(this AccountingModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this AccountingModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        public static DORLELIOResult ToDORLELIOResult(this AccountingModuleErrors error, params string[] messageArgs)
        {
            // A description such as "Account {0} is closed" with "4711" becomes "Account 4711 is
            // closed". Too few arguments for its placeholders, or unescaped braces, make
            // String.Format throw FormatException.
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail(message);
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this AccountingModuleErrors error, params string[] messageArgs)
        {
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail<T>(message);
        }
    }
}
