/*
 * Plain data shapes for a channel plan. The plan holds a list of channels and one Rx2 setting,
 * each with a frequency, a Cr string and a Dr integer array. There is no logic here.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceChannelPlanDTO
    {
        public string _id { get; set; }
        public string Name { get; set; }
        public int CFListType { get; set; }
        public string Region { get; set; }
        /// <summary>
        /// No list is created by default, so Channels stays null until it is assigned.
        /// </summary>
        public List<DeviceChannelDTO> Channels { get; set; }
        public DeviceRx2DTO Rx2 { get; set; }
    }

    public class DeviceChannelDTO
    {
        public int Id { get; set; }
        public int Freq { get; set; }
        public string Cr { get; set; }
        public int[] Dr { get; set; }

        public bool _default { get; set; }
    }

    public class DeviceRx2DTO
    {
        public int Freq { get; set; }
        public string Cr { get; set; }
        public int[] Dr { get; set; }
    }
}
