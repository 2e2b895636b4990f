/*
 * Carries a queued job's optional user and hotel ids with string data.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.QueueModule.QueueRuns
{
    public class QueueJobDTO
    {
        public Guid? UserId { get; set; }
        public Guid? HotelId { get; set; }
        public string Data { get; set; }
    }
}
