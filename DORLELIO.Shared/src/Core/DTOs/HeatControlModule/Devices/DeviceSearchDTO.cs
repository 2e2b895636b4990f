/*
 * Holds search parameters plus the inherited credentials. Filter starts null, PageNo defaults to 1
 * and PageSize to 100.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceSearchDTO: AppKeyDTO
    {
        public DeviceFilterDTO Filter { get; set; }
        public string SortProperty { get; set; }
        public ListSortDirection SortOrder { get; set; }
        public int PageNo { get; set; } = 1;
        public int PageSize { get; set; } = 100;
    }
}
