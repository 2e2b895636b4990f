/*
 * Defines the Azure Table entities that carry queued work requests, each keyed by the hotel or
 * reservation it concerns, plus a registry pairing each table name with its entity type.
 * Constructors with arguments build an entry to write, while the parameterless ones let the table
 * client create instances when reading rows. Every constructed entry gets a fresh Guid as RowKey,
 * so repeated requests for the same key add rows rather than replacing one.
 */
using Microsoft.Azure.Cosmos.Table;
using DORLELIO.Shared.Core.Extensions;
using System;

namespace DORLELIO.Shared.Core.Enums.QueueModule
{
    public class AzureTableEntry_RoomCategoryOccupancyRecalculationEvent : TableEntity
    {
        public AzureTableEntry_RoomCategoryOccupancyRecalculationEvent(Guid hotelId)
        {
            this.HotelId = hotelId;
            // Partitioning by hotel keeps all pending recalculations for one hotel in a single
            // partition.
            this.PartitionKey = hotelId.ToString();
            this.RowKey = Guid.NewGuid().ToString();
        }

        public AzureTableEntry_RoomCategoryOccupancyRecalculationEvent()
        { }

        public Guid HotelId { get; set; }
        
    }

    public class AzureTableEntry_PlanMessagesForReservationEvent : TableEntity
    {
        public AzureTableEntry_PlanMessagesForReservationEvent(Guid reservationId)
        {
            this.ReservationId = reservationId;
            // Partitioned by reservation, unlike the other entries here, which partition by hotel.
            this.PartitionKey = reservationId.ToString();
            this.RowKey = Guid.NewGuid().ToString();
        }

        public AzureTableEntry_PlanMessagesForReservationEvent()
        { }

        public Guid ReservationId { get; set; }
    }

    public class AzureTableEntry_PlanAutomaticItemBookingEventsOfReservationRoomEvent : TableEntity
    {
        public AzureTableEntry_PlanAutomaticItemBookingEventsOfReservationRoomEvent(Guid reservationRoomId, Guid hotelId)
        {
            this.ReservationRoomId = reservationRoomId;
            this.HotelId = hotelId;
            // Partitioned by hotel even though the work concerns one reservation room, so all room
            // entries of a hotel share a partition.
            this.PartitionKey = hotelId.ToString();
            this.RowKey = Guid.NewGuid().ToString();
        }
        public AzureTableEntry_PlanAutomaticItemBookingEventsOfReservationRoomEvent()
        { }

        public Guid ReservationRoomId { get; set; }
        public Guid HotelId { get; set; }
    }

    public class AzureTableEntry_CalculateDailyPricesEvent : TableEntity
    {
        public AzureTableEntry_CalculateDailyPricesEvent(Guid hotelId, int year)
        {
            this.HotelId = hotelId;
            this.PartitionKey = hotelId.ToString();
            this.RowKey = Guid.NewGuid().ToString();
            this.Year = year;
        }

        public AzureTableEntry_CalculateDailyPricesEvent()
        { }

        public int Year { get; set; }
        public Guid HotelId { get; set; }
    }


    /// <summary>
    /// Each property builds a fresh tuple of table name and entity type on every read. The names
    /// are literal strings, so changing one points readers and writers at a different table.
    /// </summary>
    public static class AzureTables
    {
        public static (string, Type) RoomCategoryOccupancyRecalculationEvents => ("RoomCategoryOccupancyRecalculationEvents", typeof(AzureTableEntry_RoomCategoryOccupancyRecalculationEvent));
        public static (string, Type) PlanMessagesForReservationEvent => ("PlanMessagesForReservationEvent", typeof(AzureTableEntry_PlanMessagesForReservationEvent));
        public static (string, Type) PlanAutomaticItemBookingEventsOfReservationRoomEvent => ("PlanAutomaticItemBookingEventsOfReservationRoomEvent", typeof(AzureTableEntry_PlanAutomaticItemBookingEventsOfReservationRoomEvent));
        public static (string, Type) CalculateDailyPricesEvent => ("CalculateDailyPricesEvent", typeof(AzureTableEntry_CalculateDailyPricesEvent));
    }
}
