/*
 * Rate adjustment kind: surcharge (0) or discount (1).
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.RateAdjustments;

public enum AdjustmentAccountingType
{
    Surcharge,
    Discount
};
