/*
 * Carries an e-commerce payment result: the amount, a success flag and a reference string.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record EcomPaymentUpdateRequestDTO(PaymentAmountDTO Payment, bool Successfull, string PSPRef);
