using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.DATEVModule.EXTF.EntryBatch;

/// <summary>
/// This is a custom wrapper for data serialization via API
/// All batch items are stored in the database in this wrapper so that only one call from
/// source system is necessary to DATEV
/// </summary>
public class EntryBatchDTO : ExtfFileHeaderDTO
{
    /// <summary>
    /// Created on first read, so BatchItems never returns null, even after being set to null.
    /// </summary>
    private List<EntryBatchItemDTO> batchItems;
    public string ClientAppVersion { get; set; } = "0.9";
    public string EntryBatchType { get; set; }
    /// <summary>
    /// Running number of this batch.
    /// </summary>
    public int LfdNr { get; set; }

    /// <summary>
    /// The entry batch items
    /// </summary>
    public List<EntryBatchItemDTO> BatchItems
    {
        get
        {
            if (batchItems == null) batchItems = new List<EntryBatchItemDTO>();
            return batchItems;
        }
        set => batchItems = value;
    }
}
