/*
 * Adds a device identifier to the inherited credentials, which stay out of JSON.
 */
namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceKeyDTO : AppKeyDTO
    {
        public string DeviceEUI
        {
            get;
            set;
        }
    }
}
