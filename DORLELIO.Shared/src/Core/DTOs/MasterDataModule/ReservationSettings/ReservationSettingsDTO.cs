/*
 * One reservation setting, found by Category and Identifier, holding a bool value, a string value
 * and a rank.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;

public class ReservationSettingsDTO : EntityDTO
{
    public string Category { get; set; }
    public string Identifier { get; set; }
    public bool BoolValue { get; set; }
    public string Value { get; set; }
    public int Rank { get; set; }
}
