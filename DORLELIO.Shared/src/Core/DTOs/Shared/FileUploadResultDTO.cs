/*
 * Describes one uploaded file: its id, content type, given and generated names, path, size as a
 * number and as text, upload status and scaling flags. Nothing here fills in or checks these
 * fields.
 */
using DORLELIO.Shared.Core.Enums.Shared;

using System;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class FileUploadResultDTO
    {
        public Guid Id { get; set; }
        public string ContentType { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public long FileSize { get; set; }
        public string FileSizeHumanReadable { get; set; }
        public FileUploadStatus FileUploadStatus { get; set; }
        public string GeneratedFileName { get; set; }
        public bool Uploaded { get; set; }
        public bool Scale { get; set; }
        public bool ForceScale { get; set; }
    }
}
