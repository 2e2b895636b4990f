/*
 * Builds texts and result records for night-audit steps. It produces German statement messages
 * with optional reservation, room or invoice numbers, DailyStatementResultDTO instances for a
 * hotel and job type, and START/END log lines for numbered steps.
 */
using System;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;
using DORLELIO.Shared.Core.Enums.QueueModule.QueueRuns;

namespace DORLELIO.WebAPI.Shared.Helpers
{
    public class NightAuditHelper
    {
        /// <summary>
        /// Adds each part only when it is given. ("Offen", 1234, "12") gives "Offen
        /// Reservierungs-Nr: 1234 Zimmer-Nr: 12".
        /// </summary>
        public string SetStatementMessage(string message, int? reservationNumber = null, string roomNumber = null)
        {
            var msg = message;
            if (reservationNumber != null)
                msg += " Reservierungs-Nr: " + reservationNumber;

            if (roomNumber != null)
                msg += " Zimmer-Nr: " + roomNumber;

            return msg;
        }
        public string SetStatementMessage(string message, string invoiceNumber)
        {
            var msg = message;
            // Only the empty string suppresses the suffix. A null invoice number still appends the
            // label with nothing after it.
            if (invoiceNumber != string.Empty)
                msg += " Rechnungs-Nr: " + invoiceNumber;
            return msg;
        }
        public DailyStatementResultDTO SetStatementResultDTO(Guid hotelId, QueueJobType queueJobType, DateTime dueDate, string checkResult, bool actionRequired,
            Guid? reservationId = null, Guid? roomId = null, Guid? reservationRoomId = null, Guid? invoiceId = null)
        {
            // Drops the time part with DateOnly.FromDateTime and forwards to the DateOnly
            // overload. checkDateTime is not passed on, so it falls back to the current time.
            return this.SetStatementResultDTO(hotelId, queueJobType, DateOnly.FromDateTime(dueDate), checkResult, actionRequired, reservationId, roomId, reservationRoomId, invoiceId);
        }

        public DailyStatementResultDTO SetStatementResultDTO(Guid hotelId, QueueJobType queueJobType, DateOnly dueDate, string checkResult, bool actionRequired,
            Guid? reservationId = null, Guid? roomId = null, Guid? reservationRoomId = null, Guid? invoiceId = null, DateTime? checkDateTime = null)
        {

            // Without an explicit check time, the local time at which the record is built is used.
            checkDateTime = checkDateTime == null ? DateTime.Now : checkDateTime;
            return new DailyStatementResultDTO()
            {
                HotelId = hotelId,
                ReservationId = reservationId,
                ReservationRoomId = reservationRoomId,
                RoomId = roomId,
                InvoiceId = invoiceId,
                QueueJobType = queueJobType,
                DueDate = dueDate,
                CheckDateTime = checkDateTime,
                CheckResult = checkResult,
                ActionRequired = actionRequired
            };
        }

        public string LogStartMsg(int step)
        {
            return LogMsg(step, "START");
        }

        public string LogEndMsg(int step, string extraMessage = "")
        {
            return LogMsg(step, "END", extraMessage);
        }

        /// <summary>
        /// A non-empty extra message gets a leading space, so LogEndMsg(3, "ok") gives "END
        /// NightAudit-Step 3 ok for hotelId". An empty one adds no double space.
        /// </summary>
        private string LogMsg(int step, string mode, string extraMessage = "")
        {
            if (!string.IsNullOrEmpty(extraMessage))
                extraMessage = " " + extraMessage;

            var msg = mode + " NightAudit-Step " + step + extraMessage + " for hotelId";
            return msg;
        }
    }
}
