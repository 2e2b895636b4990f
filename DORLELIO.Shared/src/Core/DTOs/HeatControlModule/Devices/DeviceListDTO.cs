/*
 * Holds one page of device results. Page, PerPage and Total are kept as strings, not numbers.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceListDTO : IDisposable
    {
        public string Page
        {
            get;
            set;
        }

        public string PerPage
        {
            get;
            set;

        }
        public string Total
        {
            get;
            set;

        }
        public List<DevicePropertiesDTO> Devices
        {
            get;
            set;

        }

        /// <summary>
        /// The body is empty, so disposing releases nothing and leaves Devices and the paging
        /// values unchanged.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
