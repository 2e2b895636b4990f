/*
 * Carries one log entry for a hotel: its source, category, message and extra information, along
 * with the caller, file path and line number.
 */
using DORLELIO.Shared.Core.Enums;
using System;

namespace DORLELIO.Shared.Core.Shared.DTOs.AdministrationModule.RemoteLogger
{
    public class RemoteLoggerDTO
    {
        public Guid HotelId { get; set; }
        public RequestSource RequestSource { get; set; }
        public LogCategory LogCategory { get; set; }
        public string Message { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// Defaults to local time taken when the object is built, unless the sender sets it.
        /// </summary>
        public System.DateTime LogDate { get; set; } = System.DateTime.Now;
        public string Caller { get; set; }
        public string FilePath { get; set; }
        public int LineNo { get; set; }
    }
}
