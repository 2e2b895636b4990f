/*
 * One row holding the average temperature for a room type on a given date and hour.
 */
namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Temperatures;

public class TemperatureMiddlePerHourAndRoomTypeDTO
{
    public Guid? RoomTypeId { get; set; }
    public string RoomTypeName { get; set; }
    public double? TemperatureAverage { get; set; }
    public int Hour { get; set; }
    public DateOnly Date { get; set; }
}
