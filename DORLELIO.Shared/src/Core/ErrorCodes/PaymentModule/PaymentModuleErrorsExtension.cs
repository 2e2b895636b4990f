/*
 * Maps PaymentModuleErrors values to failed DORLELIOResult objects, taking the message from the
 * member's Description attribute or falling back to its name. The params overloads format that
 * message first, so a description "Amount {0} too high" with argument "5" yields "Amount 5 too
 * high".
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.Core.ErrorCodes.PaymentModule
{
    public static class PaymentModuleErrorsExtension
    {
        public static DORLELIOResult ToDORLELIOResult(this PaymentModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this PaymentModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        public static DORLELIOResult ToDORLELIOResult(this PaymentModuleErrors error, params string[] messageArgs)
        {
            var errorMessage = string.Format(error.GetDescription(), messageArgs);

            return DORLELIOResult.Fail(errorMessage);
        }

        /// <summary>
        /// Formats exactly like the untyped overload; T only sets the result's payload type.
        /// </summary>
        public static DORLELIOResult<T> ToDORLELIOResult<T>(this PaymentModuleErrors error, params string[] messageArgs)
        {
            var errorMessage = string.Format(error.GetDescription(), messageArgs);

            return DORLELIOResult.Fail<T>(errorMessage);
        }
    }
}
