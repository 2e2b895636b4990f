/*
 * Holds one key provider's identifier, its settings as a JSON string, and its encoders, accesses
 * and rooms, which are null until assigned. Equality and ordering use Id only. Clone is a shallow
 * copy, so the copy shares the same lists.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.DTOs.KeyModule;

public class KeyProviderSettingsDTO : EntityDTO, IEquatable<KeyProviderSettingsDTO>, IComparable<KeyProviderSettingsDTO>, IId, ICloneable
{
    public string KeyProviderIdentifier { get; set; }
    public string JsonSettings { get; set; }

    public List<KeyEncoderDTO> KeyEncoders { get; set; }
    public List<KeyAccessDTO> KeyAccesses { get; set; }
    public List<KeyRoomDTO> KeyRooms { get; set; }
    /// <summary>
    /// Parses JsonSettings with Newtonsoft.Json. A null string, or text that fails to parse, yields
    /// an empty object instead of throwing.
    /// </summary>
    public dynamic GetJsonSettingsAsDynamic()
    {
        try
        {
            if (JsonSettings == null)
                return JsonConvert.DeserializeObject<dynamic>("{}");
            else
                return JsonConvert.DeserializeObject<dynamic>(JsonSettings);
        }
        catch (Exception ex)
        {
            return JsonConvert.DeserializeObject<dynamic>("{}");
        }
    }
    public object Clone() => MemberwiseClone();

    public int CompareTo(KeyProviderSettingsDTO other) => Id.CompareTo(other.Id);

    public bool Equals(KeyProviderSettingsDTO other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }
}
