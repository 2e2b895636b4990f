/*
 * Holds an assign id, category and file path; Category starts as an empty string.
 */
using Microsoft.AspNetCore.Http;

using System;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class FileResponseDTO
    {
        public Guid AssignId { get; set; }
        public string Category { get; set; } = "";
        public string FilePath { get; set; }
    }
}
