/*
 * Wraps a synchronous or asynchronous delegate, times it with a Stopwatch, and writes one
 * information entry with the calling member's name and the elapsed milliseconds. The async
 * variants include all awaited time. The generic variants hand the delegate's result back
 * unchanged. The logger's type parameter only selects its category.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class TimeWatch
    {
        public static async Task<T> TrackFunctionAsync<T, U>(Func<Task<T>> funcToBeTracked, ILogger<U> logger, [CallerMemberName] string caller = "")
        {
            //Start stopWatch.
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();
            // If the delegate throws, Stop and the log entry are skipped and the exception reaches
            // the caller.
            var retVal = await funcToBeTracked();
            stopWatch.Stop();

            // The named placeholders keep caller and elapsedTime as separate structured
            // properties, not only formatted text.
            logger.LogInformation("{caller} timewatch: {elapsedTime} ms elapsed", caller, stopWatch.ElapsedMilliseconds);
            return retVal;
        }

        public static async Task TrackActionAsync<U>(Func<Task> funcToBeTracked, ILogger<U> logger, [CallerMemberName] string caller = "")
        {
            //Start stopWatch.
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();
            await funcToBeTracked();
            stopWatch.Stop();

            logger.LogInformation("{caller} timewatch: {elapsedTime} ms elapsed", caller, stopWatch.ElapsedMilliseconds);
        }

        public static T TrackFunction<T, U>(Func<T> funcToBeTracked, ILogger<U> logger, [CallerMemberName] string caller = "")
        {
            //Start stopWatch.
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();
            var retVal = funcToBeTracked();
            stopWatch.Stop();

            logger.LogInformation("{caller} timewatch: {elapsedTime} ms elapsed", caller, stopWatch.ElapsedMilliseconds);
            return retVal;
        }

        public static void TrackAction<U>(Action actionToBeTracked, ILogger<U> logger, [CallerMemberName] string caller = "")
        {
            //Start stopWatch.
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();
            actionToBeTracked();
            stopWatch.Stop();

            logger.LogInformation("{caller} timewatch: {elapsedTime} ms elapsed", caller, stopWatch.ElapsedMilliseconds);
        }
    }
}
