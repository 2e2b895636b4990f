/*
 * Collects one cash desk error and renders it as a text block: an optional cash desk line, a
 * timestamp and the message, then optional sections for extra information and the exception
 * message, each closed by a <br /> tag.
 */
using System;
using System.Text;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule
{
    public class CashDeskErrorDTO
    {
        public int? CashDeskNumber { get; set; }
        public string Message { get; set; }
        public string AdditionalInformation { get; set; }
        public Exception Exception { get; set; }

        public bool HasException => Exception != null;

        /// <summary>
        /// Evaluated on every read, so the time printed by ToString is when the text is built, not
        /// when the error was recorded.
        /// </summary>
        public DateTime DateTime => DateTime.Now;

        public override string ToString()
        {
            var sb = new StringBuilder();
            if (CashDeskNumber.HasValue)
            {
                sb.AppendLine($"Kasse {CashDeskNumber}");
            }
            sb.AppendLine(DateTime.ToString("dd.MM.yyyy HH:mm:ss"));
            sb.AppendLine(Message);
            if (!string.IsNullOrEmpty(AdditionalInformation))
            {
                sb.AppendLine("Zusatzinformationen: <br />");
                sb.AppendLine(AdditionalInformation);
                sb.AppendLine("<br />");
            }
            if (HasException)
            {
                sb.AppendLine("Fehler: <br />");
                sb.AppendLine(Exception.Message);
                sb.AppendLine("<br />");
            }

            return sb.ToString();
        }
    }
}
