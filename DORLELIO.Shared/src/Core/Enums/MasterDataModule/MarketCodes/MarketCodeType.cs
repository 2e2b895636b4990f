/*
 * Market code kinds: Other (default 0), Business and Private.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.MarketCodes;

public enum MarketCodeType
{
    Other,
    Business,
    Private,
}
