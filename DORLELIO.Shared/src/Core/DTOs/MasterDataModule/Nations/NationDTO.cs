/*
 * Nation with a name, a rank, and separate enabled and language-enabled flags.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;

public class NationDTO : EntityDTO
{
    public string Name { get; set; }
    public int Rank { get; set; }
    public bool Enabled { get; set; }
    public bool LanguageEnabled { get; set; }
}
