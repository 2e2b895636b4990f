/*
 * Maps each Guid key to a boolean outcome; Results stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk
{
    public class CashDeskDataProcessingResultDTO
    {
        public Dictionary<Guid, bool> Results { get; set; }
    }
}
