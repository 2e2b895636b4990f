using System;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public static class DORLELIOResultExtensions
    {
        /// <summary>
        /// Mapping to failure from another result
        /// </summary>
        public static DORLELIOResult<U> MapToFailure<U>(this DORLELIOResult result)
        {
            // Keeps the error texts but not the value, because the value's type changes to U. A
            // successful result has no texts to keep, so Fail gives it the default "Fehler".
            return DORLELIOResult.Fail<U>(result.Errors.ToArray());
        }

        /// <summary>
        /// Unwraps the result and throw if it has no value
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        public static T Unwrap<T>(this DORLELIOResult<T> result)
        {
            // A successful result whose Value is null also throws, so a returned value is never
            // null.
            if (!result.IsFaulty && result.Value is not null) return result.Value;

            throw new InvalidOperationException("provided DORLELIOResult has no value or is not successfull");
        }

        /// <summary>
        /// Unwraps the result or returns the default value
        /// </summary>
        public static T? UnwrapOrDefault<T>(this DORLELIOResult<T> result, T? @default = default)
        {
            // A null Value is treated like a failure and gives the fallback.
            if (!result.IsFaulty && result.Value is not null) return result.Value;

            return @default;
        }

        /// <summary>
        /// Unwraps or call the transform function that returns an element of the same type to provide a default value
        /// </summary>
        public static T UnwrapOr<T>(this DORLELIOResult<T> result, Func<DORLELIOResult<T>, T> transform)
        {
            // The transform receives the whole result, so it can build the fallback from the
            // errors.
            if (!result.IsFaulty && result.Value is not null) return result.Value;

            return transform(result);
        }

        /// <summary>
        /// Chain and run method where the transform function returns a result dependant on the current result if it is not faulty
        /// </summary>
        /// <typeparam name="T">The result type of the transform function</typeparam>
        /// <param name="transform">The transform function outputting a new result</param>
        public static DORLELIOResult<T> Run<T>(this DORLELIOResult<T> result, Func<DORLELIOResult<T>> transform)
        {
            // The transform runs only when the result is successful and has a value. Otherwise the
            // same instance is returned unchanged. The transform gets no access to the previous
            // result.
            if (!result.IsSuccessfull || result.Value is null) return result;

            return transform();
        }

        /// <summary>
        /// Chain and run method where the transform function can access the previous result if it is not faulty
        /// </summary>
        /// <typeparam name="T">The result type of the previous function</typeparam>
        /// <typeparam name="U">The result type of the transform function</typeparam>
        /// <param name="transform">The transform function taking in the previous value, outputting a new result</param>
        public static DORLELIOResult<U> Run<T, U>(this DORLELIOResult<T> result, Func<DORLELIOResult<T>, DORLELIOResult<U>> transform)
        {
            // A failed result or a null Value short-circuits to a failure of type U with the same
            // errors. A successful result with a null Value therefore fails with "Fehler".
            if (!result.IsSuccessfull || result.Value is null) return result.MapToFailure<U>();

            return transform(result);
        }

        /// <summary>
        /// Chain and run method where the transform function can access the previous result if it is not faulty
        /// </summary>
        /// <typeparam name="T">The result type of the previous and the transform function</typeparam>
        /// <param name="transform">The transform function taking in the previous value, outputting a new result</param>
        public static DORLELIOResult<T> Run<T>(this DORLELIOResult<T> result, Func<DORLELIOResult<T>, DORLELIOResult<T>> transform)
        {
            // Same short-circuit as above, but returns the original instance because the type does
            // not change.
            if (!result.IsSuccessfull || result.Value is null) return result;

            return transform(result);
        }
    }
}
