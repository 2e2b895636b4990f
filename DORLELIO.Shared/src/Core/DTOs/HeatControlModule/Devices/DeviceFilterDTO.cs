/*
 * Collects filter items and joins their non-blank fragments into one query fragment.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceFilterDTO
    {
        private List<DeviceFilterItem> filter;

        public List<DeviceFilterItem> Filter
        {
            // The list is created on first read, so Filter never returns null; a null assignment
            // is replaced on the next read.
            get => filter ??= new List<DeviceFilterItem>();
            set => filter = value;
        }

        /// <summary>
        /// Blank fragments are dropped before joining. For example, "Freq&gt;100" and "Sf=7" give
        /// "Freq&gt;100&amp;filter=Sf=7", and an empty list gives "".
        /// </summary>
        public string FilterString =>
            string.Join("&filter=",
                Filter.Where(f => !string.IsNullOrWhiteSpace(f.FilterString)).Select(f => f.FilterString).ToList());
    }
}
