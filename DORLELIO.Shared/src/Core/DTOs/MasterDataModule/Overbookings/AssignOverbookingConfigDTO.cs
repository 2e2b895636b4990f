/*
 * Carries a request to assign one overbooking to a set of room categories over a date range. Both
 * range ends go through date-only converters under both System.Text.Json and Newtonsoft.Json.
 * Unless set, the range runs from today by the local clock to tomorrow.
 */
using DORLELIO.Shared.Core.Converter;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings
{
    public class AssignOverbookingConfigDTO
    {
        public Guid OverbookingId { get; set; }
        /// <summary>
        /// Not initialized, so it stays null unless the sender supplies a list.
        /// </summary>
        public List<Guid> RoomCategoryIds { get; set; }
        /// <summary>
        /// Assign overbooking from start day
        /// </summary>
        [JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly From { get; set; } = DateOnly.FromDateTime(DateTime.Now);

        /// <summary>
        /// Assign overbooking until end day
        /// </summary>
        [JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly Until { get; set; } = DateOnly.FromDateTime(DateTime.Now.AddDays(1));

    }
}
