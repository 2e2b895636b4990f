/*
 * Offers four overloads: plain and generic, each with or without format arguments. Only the
 * argument forms format the description.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using System;

namespace DORLELIO.Shared.Core.ErrorCodes.MessageModule
{
    /// <summary>
    /// Wraps CoreModuleErrors values as failed DORLELIOResult instances. The description is the message
    /// text.
    /// </summary>
    public static class CoreModuleErrorsExtension
    {
        public static DORLELIOResult ToDORLELIOResult(this CoreModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this CoreModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        public static DORLELIOResult ToDORLELIOResult(this CoreModuleErrors error, params string[] messageArgs)
        {
            // For a description such as "{0} failed" and the argument "Import", the message is
            // "Import failed". Too few arguments or stray braces throw FormatException.
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail(message);
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this CoreModuleErrors error, params string[] messageArgs)
        {
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail<T>(message);
        }
    }
}
