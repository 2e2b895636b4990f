/*
 * Builds one-line log entries: a caller-position prefix followed by the value's indented JSON.
 * Each entry goes to an optional ILogger and to the console. Every public method ends in the
 * string-returning Log overload, which filters by level, builds the text and returns it, so
 * callers can both log and reuse the text. LogTimer treats a Stopwatch as a lap timer, restarting
 * it on every call that gets past the null check. LogToString returns the text without console
 * output. The compiler fills in the caller member, file and line at each call site, and they are
 * passed through unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class Logging
    {
        public static string LogTimer(string text, System.Diagnostics.Stopwatch timer, int minMs = 0, bool toConsole = true,
            [CallerMemberName] string caller = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineno = 0)
        {
            if (timer == null)
            {
                return string.Empty;
            }

            long timeInMs = timer.ElapsedMilliseconds;
            // Laps shorter than minMs are not logged, but the timer still restarts, so the next
            // lap leaves them out.
            if (minMs > 0 && timeInMs < minMs)
            {
                timer.Restart();
                return string.Empty;
            }

            var logTimer = Log(timer.ElapsedMilliseconds + " ms", 1, text, 1, null, toConsole, caller:caller, filePath:filePath, lineno:lineno);
            // Restarting after logging makes the next call measure only the time since this one.
            timer.Restart();
            return logTimer;
        }

        public static string LogToString(object param, string extraText = "", ILogger logger = null, bool? isError = null,
            [CallerMemberName] string caller = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineno = 0)
        {
            bool isErr = false;
            if(isError.HasValue)
                isErr = isError.Value;

            var log = Log(param, 1, extraText, logger: logger, toConsole: false, isError: isErr,  caller:caller, filePath: filePath, lineno:lineno);
            return log;
        }

        public static void Log(object param, int logLevel = 1, int displayLogLevel = 1, ILogger logger = null,
            [CallerMemberName] string caller = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineno = 0)
        {
            // Level 0 turns logging off for this call.
            if (logLevel == 0)
            {
                return;
            }
            Log(param, logLevel, "", displayLogLevel, logger, caller:caller, filePath:filePath, lineno:lineno);
        }

        public static string Log(object param, int logLevel, string extraText, int? displayLogLevel = null, 
            ILogger logger = null, bool toConsole = true, bool isError = false,
            [CallerMemberName] string caller = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineno = 0)
        {
            string log = "";
            if (logLevel == 0)
            {
                return log;
            }

            // An entry is dropped when the display level exceeds its own level: logLevel 1 with
            // displayLogLevel 2 gives "", while logLevel 2 with displayLogLevel 1 is logged; a
            // null display level skips this check.
            if (displayLogLevel != null && displayLogLevel > logLevel)
            {
                return log;
            }

            // Keeps only the text after the last backslash; a path written with forward slashes
            // stays whole.
            string fileName = filePath.Substring(filePath.LastIndexOf("\\") + 1);
            string paramName;
            if (param != null && param.GetType() != null && param.GetType().Name != null)
            {
                paramName = param.GetType().Name;
            }
            else
            {
                paramName = "null";
            }

            // With a line number the prefix reads like " [47:Logging.cs|LogTimer():String] "; with
            // 0 the bare caller name is used.
            if (lineno != 0)
            {
                caller = " [" + lineno + ":" + fileName + "|" + caller + "():" + paramName + "] ";
            }
            string callingInfo = caller;
            if (extraText != string.Empty)
            {
                log = callingInfo + "<" + extraText + "> " + SerializeObject(param);
            }
            else
            {
                log = callingInfo + SerializeObject(param);
            }
            if (logger != null)
            {
                if (!isError)
                    logger.LogInformation(log);
                else
                    logger.LogError(log);
            }

            // Error entries go only to the logger, never to the console.
            if (toConsole && !isError)
            {
                Console.WriteLine(log);
            }
            return log;
        }

        public static string SerializeObject(object obj)
        {
            if (obj != null)
            {
                // Reference loops are skipped instead of throwing, and no $id/$ref markers are
                // added, so cyclic graphs still print; a string value keeps its JSON quotes.
                string jsonString = JsonConvert.SerializeObject(obj, Formatting.Indented, new JsonSerializerSettings()
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    PreserveReferencesHandling = PreserveReferencesHandling.None
                });
                return jsonString;
            }
            
            return "";
        }
    }
}
