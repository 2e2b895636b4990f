/*
 * Names one file by assign id, category, hotel id and file name.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    public class FileRequestDTO
    {
        public Guid AssignId { get; set; }
        public string Category { get; set; }
        public Guid HotelId { get; set; }
        public string FileName { get; set; }
    }
}
