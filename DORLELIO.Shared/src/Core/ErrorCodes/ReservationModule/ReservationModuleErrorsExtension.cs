/*
 * Converts reservation error codes into failed DORLELIOResult values, in untyped and typed forms,
 * whose message is the code's description.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.Core.ErrorCodes.ReservationModule
{
    public static class ReservationModuleErrorsExtension
    {
        public static DORLELIOResult ToDORLELIOResult(this ReservationModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this ReservationModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        /// <summary>
        /// Even with no messageArgs the description goes through string.Format, so any braces in it
        /// must be valid format items or escaped as {{ }}, or string.Format throws.
        /// </summary>
        public static DORLELIOResult ToDORLELIOResult(this ReservationModuleErrors error, params string[] messageArgs)
        {
            var errorMessage = string.Format(error.GetDescription(), messageArgs);
            
            return DORLELIOResult.Fail(errorMessage);
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this ReservationModuleErrors error, params string[] messageArgs)
        {
            var errorMessage = string.Format(error.GetDescription(), messageArgs);
            
            return DORLELIOResult.Fail<T>(errorMessage);
        }
    }
}
