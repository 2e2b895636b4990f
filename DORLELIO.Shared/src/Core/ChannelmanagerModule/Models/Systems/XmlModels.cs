/*
 * Declares two plain data carriers for channel-manager work. One carries a booking payload as a
 * raw XML string, with hotel, channel manager and status. The other describes a sync request by
 * channel manager, optional room category, rate template or package, year, sync type and system.
 */
using DORLELIO.Shared.Core.Shared.Enums.ChannelmanagerModule;
using System;

namespace DORLELIO.Shared.Core.ChannelmanagerModule.Models.Systems
{
    public class BookingImportDTO
    {
        public Guid HotelId { get; set; }
        public Guid ChannelmanagerId { get; set; }
        public string BookingXml { get; set; }
        public string ReservationStatus { get; set; }       
    }

    public class SyncDataDTO
    {
        public Guid ChannelmanagerId { get; set; }
        /// <summary>
        /// These three ids are nullable and can be left unset, unlike the value-typed members
        /// around them.
        /// </summary>
        public Guid? RoomCategoryId { get; set; }
        public Guid? RateTemplateId { get; set; }
        public Guid? PackageId { get; set; }
        public int Year { get; set; }
        public ChannelmanagerSyncType SyncType { get; set; }
        public Enums.ChannelmanagerModule.ChannelmanagerSystems System { get; set; }
    }    
}
