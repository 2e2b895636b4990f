/*
 * Validates a DATEV client configuration with FluentValidation before it is used. The
 * general-ledger account length (Sachkontenlänge) is the base setting: the invoice and
 * cash-journal accounts must have exactly that many digits, and debtor accounts must have one
 * digit more. The AccountingNumberDebtorFixed flag decides which debtor rules apply: a single
 * fixed debtor account, or a from/to debtor range. Two private helpers do the length checks and
 * return false whenever a value or the expected length is missing.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;

namespace DORLELIO.Shared.Core.DATEVModule.Validation;

public class ClientInfoDTOValidator : AbstractValidator<ClientInfoDTO>
{
    public ClientInfoDTOValidator()
    {
        // Must be between 4 and 8 inclusive. For an int, NotEmpty also rejects 0 as well as null.
        RuleFor(clientInfo => clientInfo.AccountingNumberLength)
            .NotEmpty().WithMessage("Sachkontenlänge muss angegeben werden")
            .NotNull().WithMessage("Sachkontenlänge muss angegeben werden")
            .LessThanOrEqualTo(8).WithMessage("Sachkontenlänge darf nicht größer als 8 sein")
            .GreaterThanOrEqualTo(4).WithMessage("Sachkontenlänge darf nicht kleiner als 4 sein");

        // Length is counted in decimal digits, so with a length of 4 the value 1200 passes and 120
        // fails.
        RuleFor(clientInfo => clientInfo.AccountingNumberInvoices)
            .NotEmpty().WithMessage("Rechnungskonto muss angegeben werden")
            .Must((clientInfo, accountingNumberInvoices) => IntMustHaveDigits(accountingNumberInvoices, clientInfo.AccountingNumberLength))
            .WithMessage(clientInfo => $"Länge der KontoNr. muss der Sachkontenlänge ({clientInfo.AccountingNumberLength}) entsprechen");
     
        RuleFor(clientInfo => clientInfo.AccountingNumberCashJournal)
            .NotEmpty().WithMessage("Kassenbuchkonto muss angegeben werden")
            .Must((clientInfo, accountingNumberCashJournal) => IntMustHaveDigits(accountingNumberCashJournal, clientInfo.AccountingNumberLength))
            .WithMessage(clientInfo => $"Länge der KontoNr. muss der Sachkontenlänge ({clientInfo.AccountingNumberLength}) entsprechen");
        
        // Checked only when a fixed debtor account is set. It is a string, so leading zeros count:
        // with a length of 4, "10000" (5 characters) passes.
        RuleFor(clientInfo => clientInfo.AccountingNumberDebtor)
            .NotEmpty()
            .When(clientInfo => clientInfo.AccountingNumberDebtorFixed)
            .WithMessage("Debitorenkonto muss angegeben werden")
            .Must((clientInfo, accountingNumberDebtor) => StringMustHaveDynamicLength(accountingNumberDebtor, clientInfo.AccountingNumberLength + 1))
            .When(clientInfo => clientInfo.AccountingNumberDebtorFixed)
            .WithMessage(clientInfo => $"Debitorenkontenlänge muss der Sachkontenlänge +1 ({clientInfo.AccountingNumberLength + 1}) entsprechen");

        // When no fixed debtor is set, both range ends need length + 1 digits, and the start must
        // be below the end. With a length of 4, 10000 to 69999 passes.
        RuleFor(clientInfo => clientInfo.AccountingNumberDebtorsRangeStart)
            .NotEmpty()
            .When(clientinfo => !clientinfo.AccountingNumberDebtorFixed)
            .WithMessage("Kontenbereich (von) muss angegeben werden")
            .Must((clientInfo, rangeStart) => IntMustHaveDigits(rangeStart, clientInfo.AccountingNumberLength + 1))
            .When(clientinfo => !clientinfo.AccountingNumberDebtorFixed)
            .WithMessage(clientInfo => $"Länge der KontoNr. (von) muss der Sachkontenlänge +1 ({clientInfo.AccountingNumberLength + 1}) entsprechen")
            .LessThan(clientinfo => clientinfo.AccountingNumberDebtorsRangeEnd)
            .When(clientInfo => !clientInfo.AccountingNumberDebtorFixed)
            .WithMessage("Kontenbereich (von) muss kleiner sein als 'bis'");

        RuleFor(clientInfo => clientInfo.AccountingNumberDebtorsRangeEnd)
            .NotEmpty()
            .When(clientInfo => !clientInfo.AccountingNumberDebtorFixed)
            .WithMessage("Kontenbereich (bis) muss angegeben werden")
            .Must((clientInfo, rangeEnd) => IntMustHaveDigits(rangeEnd, clientInfo.AccountingNumberLength + 1))
            .When(clientInfo => !clientInfo.AccountingNumberDebtorFixed)
            .WithMessage(clientInfo => $"Länge der KontoNr. (bis) muss der Sachkontenlänge +1 ({clientInfo.AccountingNumberLength + 1}) entsprechen")
            .GreaterThan(clientinfo => clientinfo.AccountingNumberDebtorsRangeStart)
            .When(clientInfo => !clientInfo.AccountingNumberDebtorFixed)
            .WithMessage("Kontenbereich (bis) muss größer sein als 'von'");


    }

    /// <summary>
    /// Returns false if either argument is null. Counts the characters of ToString(), so a minus
    /// sign counts as a digit and leading zeros cannot be represented.
    /// </summary>
    private bool IntMustHaveDigits(int? value, int? digits)
    {
        if(value.HasValue && digits.HasValue)
        {
            return value.Value.ToString().Length == digits.Value;
        }
        return false;
    }

    /// <summary>
    /// Returns false for null, empty or a null expected length; otherwise compares the character
    /// count exactly.
    /// </summary>
    private bool StringMustHaveDynamicLength(string value, int? length)
    {
        return !string.IsNullOrEmpty(value) && length.HasValue && value.Length == length.Value;
    }

}
