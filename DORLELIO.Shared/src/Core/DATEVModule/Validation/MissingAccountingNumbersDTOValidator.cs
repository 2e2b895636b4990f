/*
 * FluentValidation rules for missing accounting numbers. The outer validator applies the item
 * validator to every entry of MissingNumbers. The item validator checks that an entered account
 * number has exactly the length stored on that entry, and its message quotes the expected length.
 * Blank numbers pass, so only filled-in values are checked.
 */
using FluentValidation;
using DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;

namespace DORLELIO.Shared.Core.DATEVModule.Validation
{
    public class MissingAccountingNumbersDTOValidator : AbstractValidator<MissingAccountingNumbersDTO>
    {
        public MissingAccountingNumbersDTOValidator()
        {
            // RuleForEach runs the item validator once per list element, so each failing entry
            // reports its own message.
            this
                .RuleForEach(c => c.MissingNumbers)
                .SetValidator(new MissingAccountingNumberDTOValidator());
        }
    }

    public class MissingAccountingNumberDTOValidator : AbstractValidator<MissingAccountingNumberDTO>
    {
        public MissingAccountingNumberDTOValidator()
        {
            RuleFor(accountDTO => accountDTO.AccountingNumber)
                .Must((accountDTO, accountingNumber) => StringMustHaveDynamicLength(accountingNumber, accountDTO))
                .WithMessage(accountDTO => $"Länge der KontoNr. muss der Sachkontenlänge ({accountDTO.AccountingNumberLength}) entsprechen");              
        }

        /// <summary>
        /// Returns true for null, empty or whitespace input. For the Article, ExpenditureArticle
        /// and PaymentMethod types, the stored length must be positive and match exactly: length 4
        /// accepts "8400" but rejects "840", and length 0 rejects everything. Any other type leaves
        /// isValid false, so the number fails.
        /// </summary>
        private bool StringMustHaveDynamicLength(string value, MissingAccountingNumberDTO entity)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return true;
            }

            bool isValid = false;

            switch (entity.AccountingType)
            {
                case MissingAccountingNumberType.Article:
                    isValid = entity.AccountingNumberLength > 0 && value.Length == entity.AccountingNumberLength;
                    break;
                case MissingAccountingNumberType.ExpenditureArticle:
                    isValid = entity.AccountingNumberLength > 0 && value.Length == entity.AccountingNumberLength;
                    break;
                case MissingAccountingNumberType.PaymentMethod:
                    isValid = entity.AccountingNumberLength > 0 && value.Length == entity.AccountingNumberLength;
                    break;
            }

            return isValid;
        }
    }
}
