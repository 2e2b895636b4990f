namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.EntryBatch;

/// <summary>
/// This data is used to generate and store the DATEV Batchfile
/// </summary>
public class DocumentMetadataDTO
{
    /// <summary>
    /// All fields default to empty text except Category, which has a fixed default name.
    /// </summary>
    public string DocumentType { get; set; } = "";
    public string Note { get; set; } = "";
    public string Category { get; set; } = "GalbeLix GmbH";
    public string Folder { get; set; } = "";
    public string Register { get; set; } = "";
}
