/*
 * Holds registration form settings: a group reservation value defaulting to 10, a time of day
 * defaulting to 30 seconds past midnight, and a list of tablet devices. Time exposes the stored
 * TimeSpan as a DateTime on today's date and writes changes back to it.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public class RegistrationFormSettingsDTO : EntityDTO, IEquatable<RegistrationFormSettingsDTO>, IComparable<RegistrationFormSettingsDTO>, IId, ICloneable
{
    public int? GroupReservation { get; set; } = 10;
    public TimeSpan? TimeSpan { get; set; } = new TimeSpan(0, 0, 30);

    [AdaptIgnore]
    public DateTime Time
    {
        get
        {
            // The getter writes back the 30-second default when TimeSpan is null, so reading Time
            // changes state. Example: a TimeSpan of 07:15:20 yields today at 07:15:20, and any
            // days or milliseconds in the TimeSpan are dropped.
            DateTime now = System.DateTime.Now;
            if (!TimeSpan.HasValue)
            {
                TimeSpan = new TimeSpan(0, 0, 30);
            }
            return new DateTime(now.Year, now.Month, now.Day, TimeSpan.Value.Hours, TimeSpan.Value.Minutes, TimeSpan.Value.Seconds);
        }
        set
        {
            TimeSpan = value.TimeOfDay;
        }
    }

    [AdaptIgnore]
    public List<DeviceDTO> Tablets { get; set; } = new List<DeviceDTO>();

    public object Clone()
    {
        return MemberwiseClone();
    }

    public int CompareTo(RegistrationFormSettingsDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(RegistrationFormSettingsDTO other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as RegistrationFormSettingsDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
