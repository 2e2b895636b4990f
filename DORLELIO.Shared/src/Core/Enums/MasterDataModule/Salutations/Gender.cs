/*
 * Gender values start at 1, so the default 0 matches no member.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.Salutations;

public enum Gender
{
    Male = 1,
    Female = 2,
    Diverse = 3
}
