/*
 * Version triple for a device: Major and Minor are integers, and Revision is a free-form string.
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceLorawanDTO
    {
        public int Major
        {
            get;
            set;
        }
        public int Minor
        {
            get;
            set;
        }
        public string Revision
        {
            get;
            set;
        }
    }
}
