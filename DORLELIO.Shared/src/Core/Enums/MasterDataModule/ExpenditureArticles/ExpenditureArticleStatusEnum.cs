/*
 * Expenditure article state: active (0) or inactive (1).
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.ExpenditureArticles
{
    public  enum ExpenditureArticleStatusEnum
    {
        Aktiv,
        Inaktiv
    }
}
