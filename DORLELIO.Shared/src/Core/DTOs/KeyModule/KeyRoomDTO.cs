/*
 * Links a room to key provider settings under a provider-side identification. Equality and
 * ordering use Id only, and Clone is a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;
using Mapster;

namespace DORLELIO.Shared.Core.DTOs.KeyModule;

public class KeyRoomDTO : EntityDTO, IEquatable<KeyRoomDTO>, IComparable<KeyRoomDTO>, IId, ICloneable
{
    public Guid RoomId { get; set; }
    public RoomDTO Room { get; set; }
    public string KeyProviderIdentification { get; set; }
    public Guid KeyProviderSettingsId { get; set; }

    /// <summary>
    /// Joins room number, name and category name with " | ", giving "101 | Suite | Keine Kategorie"
    /// when the room has no category. A null Room leaves the first two slots empty.
    /// </summary>
    public string Description => $"{Room?.RoomNumber} | {Room?.Name} | {Room?.RoomCategory?.Name ?? "Keine Kategorie"}";
    public object Clone() => MemberwiseClone();

    public int CompareTo(KeyRoomDTO other) => Id.CompareTo(other.Id);

    public bool Equals(KeyRoomDTO other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }
}
