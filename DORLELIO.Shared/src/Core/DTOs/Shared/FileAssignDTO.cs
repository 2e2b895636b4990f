/*
 * Carries the data for assigning one file to a hotel under a category, with flags for predefined
 * files, scaling and copying; ScaleImages starts as an empty string, not null.
 */
using Microsoft.AspNetCore.Http;
using DORLELIO.Shared.Core.Enums.Shared;

using System;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class FileAssignDTO
    {
        public Guid AssignId { get; set; }
        public string Category { get; set; }
        public string SourceCategory { get; set; }
        public Guid HotelId { get; set; }
        public string FileName { get; set; }
        public bool IsPredefined { get; set; }
        public bool Scale { get; set; }
        public string ScaleImages { get; set; } = "";
        public bool Copy { get; set; }
    }
}
