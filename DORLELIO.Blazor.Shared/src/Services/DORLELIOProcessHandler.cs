/*
 * Runs an operation that returns a DORLELIOResult and shows its error text in an OK dialog on
 * failure. On success it passes the value to an optional success callback. The untyped overload
 * adapts its result so both overloads share one path.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;
using System.Text.Json;

namespace DORLELIO.Blazor.Shared.Services;
public class DORLELIOProcessHandler(IDialogService dialogService, ILogger<DORLELIOProcessHandler> logger) : IPMSProcessHandler {
    public async Task HandleAsync<T>(Func<Task<DORLELIOResult<T>>> process, Func<T, Task>? postSuccessCallback = null, Func<Task>? postFailureCallback = null) {
        try {
            var result = await process();
            // On failure the dialog is awaited before the failure callback runs, and the success
            // callback is skipped.
            if (result.IsFaulty) {
                await dialogService.ShowOkPromptAsync("Fehler", (MarkupString)result.ErrorText);
                if (postFailureCallback != null) {
                    await postFailureCallback();
                    logger.LogInformation($"Post failure callback: {result.ErrorText}");
                }
                return;
            }
            if (postSuccessCallback != null) {
                await postSuccessCallback(result.Value);
                logger.LogInformation($"Post success callback: {JsonSerializer.Serialize(result.Value)}");
            }
        }
        catch (Exception ex) {
            // Exceptions from the operation, a callback or the dialog all end here with a generic
            // message.
            logger.LogError(ex.Message, ex);
            await dialogService.ShowOkPromptAsync("Fehler", $"Es ist ein Fehler aufgetreten.");
        }
    }

    public async Task HandleAsync(Func<Task<DORLELIOResult>> process, Func<Task>? postSuccessCallback = null,
            Func<Task>? postFailureCallback = null) {
        await HandleAsync(async () => {
            var result = await process();
            // Failures keep their error through MapToFailure; success wraps a Dummy, which the
            // success wrapper below discards.
            return result.IsFaulty ? result.MapToFailure<Dummy>() : new Dummy().ToDORLELIOSuccess();
        }, postSuccessCallback == null ? null : _ => postSuccessCallback(), postFailureCallback);
    }

    // Hack of an extra class such that type inference of the result handling task function will succeed.
    private record Dummy;
}
