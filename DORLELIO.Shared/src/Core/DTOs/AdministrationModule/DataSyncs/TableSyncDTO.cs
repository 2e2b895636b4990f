using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AdministrationModule.DataSyncs;

/// <summary>
/// The server's answer to a sync check: one flag a cached table, named "IsSynced_{Table}", false
/// when the session's copy of that table is out of date.
/// </summary>
public class TableSyncDTO : EntityDTO
{
    public bool IsSynced_HotelInformation { get; set; }
    public bool IsSynced_RoomCategories { get; set; }
    public bool IsSynced_Nations { get; set; }
    public bool IsSynced_Currencies { get; set; }
    public bool IsSynced_Equipments { get; set; }
    public bool IsSynced_ChildLevels { get; set; }
    public bool IsSynced_Packages { get; set; }
    public bool IsSynced_Rooms { get; set; }
    public bool IsSynced_CancellationPolicies { get; set; }
    public bool IsSynced_RateTemplates { get; set; }
    public bool IsSynced_ReservationSettings { get; set; }
    public bool IsSynced_ContactFieldSettings { get; set; }
}
