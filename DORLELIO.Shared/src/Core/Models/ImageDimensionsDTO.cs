/*
 * Carries a Guid identifier plus integer width and height, exposed through IImageDimensionsDTO.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.Models
{
    public class ImageDimensionsDTO : IImageDimensionsDTO
    {
        public Guid Id { get; set; }

        public int Width { get; set; }
        public int Height { get; set; }
    }
}
