namespace DORLELIO.Shared.Core.DTOs.Shared;

/// <summary>
/// UI transfer object for operation results
/// </summary>
public class ResultDTO {
    /// <summary>
    /// Error message
    /// </summary>
    public string ErrorMessage { get; set; }


    /// <summary>
    /// Information message
    /// </summary>
    public string InfoMessage { get; set; }


    /// <summary>
    /// Indicates if the operation completed without an error
    /// </summary>
    public bool Success => string.IsNullOrEmpty(ErrorMessage);
}
