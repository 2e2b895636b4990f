/*
 * One finding of a daily statement check: its queue job type, due date, check time and result,
 * whether action is required, and optional links.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.QueueModule.QueueRuns;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;

public class DailyStatementResultDTO : EntityDTO
{
    public QueueJobType QueueJobType { get; set; }
    public DateOnly DueDate { get; set; }
    /// <summary>
    /// Nullable, as is each of the id links below.
    /// </summary>
    public DateTime? CheckDateTime { get; set; }
    public string CheckResult { get; set; }
    public bool ActionRequired { get; set; }
    public Guid? ReservationId { get; set; }
    public Guid? RoomId { get; set; }
    public Guid? ReservationRoomId { get; set; }
    public Guid? InvoiceId { get; set; }
}
