/*
 * Names the three kinds of record that can lack a DATEV accounting number.
 */
namespace DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;

public enum MissingAccountingNumberType
{
    Article,
    ExpenditureArticle,
    PaymentMethod,
}
