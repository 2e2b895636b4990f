/*
 * Kind of hotel information entry: introduction, highlight or A-to-Z entry.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule;

public enum HotelInformationType
{
    Introduction,
    Highlight,
    AtoZ
}
