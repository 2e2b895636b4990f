/*
 * Describes a device with its name, type, serial number and registration code. Equality and the
 * hash use Id, sorting uses Name with a culture-aware comparison, and Clone is a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices
{
    public class DeviceDTO : EntityDTO, IEquatable<DeviceDTO>, IComparable<DeviceDTO>, IId, ICloneable
    {
        public string Name { get; set; }

        public DeviceType Type { get; set; }

        public string SerialNumber { get; set; }

        public string RegistrationCode { get; set; }

        public object Clone()
        {
            return (DeviceDTO)MemberwiseClone();
        }

        /// <summary>
        /// Orders devices by Name. Unlike Equals, this ignores Id.
        /// </summary>
        public int CompareTo(DeviceDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        public bool Equals(DeviceDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as DeviceDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
