/*
 * Base DTO with an entity Id and HotelId; its hash code depends only on Id.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.Base;

public class EntityDTO : IId
{
    public Guid Id { get; set; }
    public Guid HotelId { get; set; }

    public override int GetHashCode()
    {
        return this.Id.GetHashCode();
    }
}
