/*
 * Holds a From to Until date range, serialized through DateOnly converters for both
 * System.Text.Json and Newtonsoft, with a room category and data id, optional source code, person
 * count, child level and bed type, a list of valid weekdays and a name.
 */
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

public class DailyPricesAssignmentConfigurationV2DTO
{
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    public DateOnly From { get; set; }

    [JsonConverter(typeof(DateOnlyJsonConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
    public DateOnly Until { get; set; }

    public Guid DataId { get; set; }
    public Guid RoomCategoryId { get; set; }
    public Guid? SourceCodeId { get; set; }
    public int? PersonCount { get; set; }
    public Guid? ChildLevelId { get; set; }
    public BedType? BedType { get; set; }
    public List<DayOfWeek> ValidDays { get; set; }
    public string Name { get; set; }
}
