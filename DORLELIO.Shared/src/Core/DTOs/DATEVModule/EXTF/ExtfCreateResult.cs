using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF;

/// <summary>
/// Result of creating one export file, with its bytes and name.
/// </summary>
public class ExtfCreateResult : DORLELIOResult
{
    public bool ClientCanUpload { get; set; }
    /// <summary>
    /// binary bytes of invoice/voucher (content of created pdf file)
    /// </summary>
    public byte[] FileContent { get; set; }
    public string FileName { get; set; }
}
