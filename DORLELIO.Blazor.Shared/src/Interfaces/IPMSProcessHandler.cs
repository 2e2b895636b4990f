using DORLELIO.Shared.Core.DTOs.Shared;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces;

/// <summary>
/// Runs a process that returns a DORLELIOResult and then calls the success or the failure callback.
/// </summary>
public interface IPMSProcessHandler
{

    /// <summary>
    /// Handles the specified process, along with optional callbacks for success and failure scenarios.
    /// </summary>
    /// <typeparam name="T">The return type of the process.</typeparam>
    /// <param name="process">The process to be handled. It should be a function that returns a Task of DORLELIOResult.</param>
    /// <param name="postSuccessCallback">The callback to be called after the process is successfully completed. It should be a function that takes the result of the process as a parameter.</param>
    /// <param name="postFailureCallback">The callback to be called after the process fails.</param>
    Task HandleAsync<T>(Func<Task<DORLELIOResult<T>>> process, Func<T, Task> postSuccessCallback = null,
    Func<Task> postFailureCallback = null);

    /// <summary>
    /// Version without a return value. On success the callback is given no value.
    /// </summary>
    Task HandleAsync(Func<Task<DORLELIOResult>> process, Func<Task> postSuccessCallback = null,
        Func<Task> postFailureCallback = null);
}
