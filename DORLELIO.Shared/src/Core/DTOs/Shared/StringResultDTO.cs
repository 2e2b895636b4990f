namespace DORLELIO.Shared.Core.DTOs.Shared;

/// <summary>
/// UI transfer object for operation results
/// </summary>
public class StringResultDTO {
    /// <summary>
    /// Some string
    /// </summary>
    public string Result { get; set; }


    /// <summary>
    /// Some string as base64
    /// </summary>
    public string Base64Result { get; set; }
}
