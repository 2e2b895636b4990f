/*
 * Turns a master-data error code into a failed DORLELIOResult. The message is the code's
 * Description text, or its member name when no description is set. Untyped and typed results are
 * both covered, and each has an overload that fills {0}-style placeholders through string.Format.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.Core.ErrorCodes.MasterDataModule
{
    public static class MasterDataModuleErrorsExtension
    {
        public static DORLELIOResult ToDORLELIOResult(this MasterDataModuleErrors error)
        {
            return DORLELIOResult.Fail(error.GetDescription());
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this MasterDataModuleErrors error)
        {
            return DORLELIOResult.Fail<T>(error.GetDescription());
        }

        public static DORLELIOResult ToDORLELIOResult(this MasterDataModuleErrors error, params string[] messageArgs)
        {
            // Placeholders are numbered from the first messageArgs entry, so a description
            // containing {1} with only one argument throws FormatException.
            var errorMessage = string.Format(error.GetDescription(), messageArgs);

            return DORLELIOResult.Fail(errorMessage);
        }

        public static DORLELIOResult<T> ToDORLELIOResult<T>(this MasterDataModuleErrors error, params string[] messageArgs)
        {
            var errorMessage = string.Format(error.GetDescription(), messageArgs);

            return DORLELIOResult.Fail<T>(errorMessage);
        }
    }
}
