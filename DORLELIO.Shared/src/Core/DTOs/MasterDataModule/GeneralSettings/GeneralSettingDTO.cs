/*
 * One general setting held as a Name and Value string pair.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.GeneralSettings;

public class GeneralSettingDTO : EntityDTO
{
    public string Name { get; set; }
    public string Value { get; set; }
}
