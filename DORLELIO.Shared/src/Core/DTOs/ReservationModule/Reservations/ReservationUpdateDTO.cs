using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
/// <summary>
/// Change request for one reservation room; the Before values carry the old room, category and
/// dates so the change can be compared with them.
/// </summary>
public class ReservationUpdateDTO
{
    public Guid ReservationId { get; set; }
    public Guid RoomId { get; set; }
    public Guid ReservationRoomId { get; set; }
    public Guid RoomIdBefore { get; set; }
    public Guid RoomCategoryId { get; set; }
    public Guid RoomCategoryIdBefore { get; set; }

    public DateOnly FromBefore { get; set; }
    public DateOnly UntilBefore { get; set; }

    /// <summary>
    /// New stay range, paired with FromBefore and UntilBefore.
    /// </summary>
    public DateOnly From { get; set; }
    public DateOnly Until { get; set; }

    public bool CalculateNew { get; set; }

    public Guid? SourceCodeId { get; set; }

    /// <summary>
    /// May differ from the main guest count of the reservation room
    /// ATTENTION: We need this for ExtendStayingWithSameDailyPrice option, to match the correct rate.
    /// </summary>
    public int AdultsCount { get; set; }
    /// <summary>
    /// One entry per child, holding that child's level id.
    /// </summary>
    public List<Guid> ChildLevelIds { get; set; } = new List<Guid>();
    public bool ExtendStayingWithSameDailyPrice { get; set; }
    public bool KeepInvoiceItemsOnShortening { get; set; }

}
