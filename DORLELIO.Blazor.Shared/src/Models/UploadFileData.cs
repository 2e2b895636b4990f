/*
 * Tracks one uploaded file's UI state: an optional file id, short and long error messages, flags
 * for progress, preview, upload error, predefined file and delete button, and a view-only path.
 */
using System;

namespace DORLELIO.Blazor.Shared.Models;

public class UploadFileData
{
    public Guid? FileId { get; set; }
    public string ErrorMsg { get; set; } = "";
    public string ErrorMsgLong { get; set; } = "";
    public bool ShowProgress { get; set; }
    public bool IsPreview { get; set; }
    public bool HasUploadError { get; set; }
    public bool IsPredefined { get; set; }
    public string ViewOnlyFullPath { get; set; } = "";
    public bool ShowDeleteButton { get; set; }
}
