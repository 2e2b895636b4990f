/*
 * Offers four overloads: non-generic and generic, each with or without format arguments. The
 * generic forms give DORLELIOResult<T> for callers whose success type is T.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Extensions;
using System;

namespace DORLELIO.Shared.Core.ErrorCodes.KeyModule
{
    /// <summary>
    /// Turns KeyModuleErrors values into failed DORLELIOResult instances, using each value's description
    /// as the error message.
    /// </summary>
    public static class KeyModuleErrorsExtension
    {
        public static DORLELIOResult ToDORLELIOResult(this KeyModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this KeyModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        public static DORLELIOResult ToDORLELIOResult(this KeyModuleErrors error, params string[] messageArgs)
        {
            // Placeholders in the description are filled in order, so "{0} of {1}" with "1" and
            // "2" reads "1 of 2". Fewer arguments than placeholders throws FormatException.
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail(message);
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this KeyModuleErrors error, params string[] messageArgs)
        {
            var message = String.Format(error.GetDescription(), messageArgs as Object[]);
            return DORLELIOResult.Fail<T>(message);
        }
    }
}
