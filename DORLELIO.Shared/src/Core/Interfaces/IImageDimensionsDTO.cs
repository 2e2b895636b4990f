/*
 * Contract for an item with a Guid Id and integer width and height.
 */
using System;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface IImageDimensionsDTO
    {
        Guid Id { get; set; }

        int Width { get; set; }
        int Height { get; set; }
    }
}
