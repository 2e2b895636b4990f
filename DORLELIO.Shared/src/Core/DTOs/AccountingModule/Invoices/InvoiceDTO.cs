/*
 * Models an invoice whose status, totals and follow-up documents are all derived from its own
 * fields and collections. Status is recomputed on every read from the cancellation date, TSE id,
 * invoice number and payments. The add and remove operations check that status before changing the
 * item list. Totals sum active items and succeeded payments. The cancellation and modification
 * methods build new invoices from cloned items and payments with negated quantities and amounts,
 * without changing this instance's collections. Rule violations come back as DORLELIOResult
 * values.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.ErrorCodes.AccountingModule;
using DORLELIO.Shared.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    /// <summary>
    /// Ordering and equality go by Id alone, so two instances with the same Id match even when
    /// their contents differ.
    /// </summary>
    public class InvoiceDTO : EntityDTO, IId, IComparable<InvoiceDTO>, IEquatable<InvoiceDTO>, ICloneable
    {
        /// <summary>
        /// Starts as true for every instance, including those built by the cancellation and
        /// modification methods, which never set it.
        /// </summary>
        public bool IsSaved { get; set; } = true;

        /// <summary>
        /// Collections start empty rather than null because AddInvoiceItems, RemoveInvoiceItems and
        /// the factory methods use them directly. The nullable setters can still replace them with
        /// null afterwards.
        /// </summary>
        public InvoiceDTO()
        {
            InvoiceItems = new List<InvoiceItemDTO>();
            PaymentAmounts = new List<PaymentAmountDTO>();
            SentMessages = new List<SentMessageDTO>();
        }

        /// <summary>
        /// Checks run in priority order and the first match wins. A cancellation date outranks a
        /// TSE id, which outranks an invoice number, which outranks having any payment. Example: a
        /// numbered invoice with two payments and no TSE id is Invoiced, not InProgress; with no
        /// number and no payments it is Draft.
        /// </summary>
        public InvoiceStatus Status
        {
            get
            {
                if (CancellationDate != null)
                {
                    return InvoiceStatus.Cancelled;
                }
                else if (!string.IsNullOrEmpty(TSEId))
                {
                    return InvoiceStatus.Fiscalized;
                }
                else if (!string.IsNullOrEmpty(InvoiceNumber))
                {
                    return InvoiceStatus.Invoiced;
                }
                else if (PaymentAmounts?.Any() == true)
                {
                    return InvoiceStatus.InProgress;
                }
                else
                {
                    return InvoiceStatus.Draft;
                }
            }
        }

        /// <summary>
        /// True only before a number, TSE id or cancellation date is set. Status is recomputed for
        /// each comparison.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return Status == InvoiceStatus.Draft || Status == InvoiceStatus.InProgress;
            }
        }

        #region Attributes
        public Guid? ContactId { get; set; }
        public ContactDTO? Contact { get; set; }
        public Guid? CancelledInvoiceId { get; set; }
        public InvoiceDTO? CancelledInvoice { get; set; }
        public Guid? InvoiceTemplateId { get; set; }
        public string? RecipientFirstname { get; set; }
        public string? RecipientLastname { get; set; }
        public string? RecipientCompany { get; set; }
        public string? RecipientStreet { get; set; }
        public string? RecipientPostalCode { get; set; }
        public string? RecipientCity { get; set; }
        public string? HotelName { get; set; }
        public string? HotelCompany { get; set; }
        public string? HotelStreet { get; set; }
        public string? HotelCompanyStreet { get; set; }
        public string? HotelPostalCode { get; set; }
        public string? HotelCompanyPostalCode { get; set; }
        public string? HotelCity { get; set; }
        public string? HotelCompanyCity { get; set; }
        public string? HotelTel { get; set; }
        public string? HotelFax { get; set; }
        public string? HotelUstId { get; set; }
        public string? CreatorFirstname { get; set; }
        public string? CreatorLastname { get; set; }
        public string? InvoiceNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public string? FinalText { get; set; }
        public string? IntroText { get; set; }
        public string? TSEId { get; set; }
        public string? TSETransaction { get; set; }
        public string? CancelledTSETransaction { get; set; }
        public string? TSECounter { get; set; }
        public string? TSEAlgorithmus { get; set; }
        public string? TSEData { get; set; }
        public string? TSECode { get; set; }
        public string? TSEDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime ServiceDate { get; set; }
        public DateTime? CancellationDate { get; set; }
        public DateTime? ValidityDate { get; set; }
        public bool AutomaticallyProcessInvoice { get; set; }
        public bool AutomaticallyChargeCreditcard { get; set; }
        public Guid? CreditCardForAutomaticallyChargesId { get; set; }
        public CreditCardDTO? CreditCardForAutomaticallyCharges { get; set; }
        public InvoiceType? InvoiceType { get; set; }
        public DateTime? InvoiceDistributedDate { get; set; }
        /// <summary>
        /// Includes active and cancelled
        /// </summary>
        [LocalizeChildAttribute]
        public List<PaymentAmountDTO>? PaymentAmounts { get; set; }
        /// <summary>
        /// Indludes active and cancelled
        /// </summary>
        public List<InvoiceItemDTO>? InvoiceItems { get; set; }
        /// <summary>
        /// Builds a new filtered list on every access. It is never null, and changes to the
        /// returned list do not reach InvoiceItems.
        /// </summary>
        public List<InvoiceItemDTO> ActiveInvoiceItems => InvoiceItems?.Where(x => x.Status == InvoiceItemStatus.Active)?.ToList() ?? new List<InvoiceItemDTO>();
        public List<FileDTO>? Files { get; set; }
        /// <summary>
        /// The first attached file is taken as the invoice document. This is null when Files is
        /// null or empty.
        /// </summary>
        public FileDTO? InvoiceDocument => Files?.FirstOrDefault();
        public List<SentMessageDTO>? SentMessages { get; set; }
        public string? InvoiceName { get; set; }
        #endregion Attributes

        /// <summary>
        /// Derived from Status and InvoiceType on every read. It is true only for drafts whose type
        /// is not MainInvoice, so a draft with no type set also counts as deletable.
        /// </summary>
        public bool Deletable 
        {
            get
            {
                if (Status == InvoiceStatus.Draft && InvoiceType != DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType.MainInvoice)
                {
                    return true;
                }
                return false;
            }
            private set 
            {
            }
        }


        /// <summary>
        /// Sums Quantity times Price over active items only. Example: active items 2 × 50 and 1 ×
        /// 20 plus a cancelled 5 × 10 give 120. Negative quantities, such as those produced by the
        /// cancellation method, lower the total.
        /// </summary>
        public decimal? TotalAmount
        {
            get
            {
                decimal? total = 0;
                if (ActiveInvoiceItems != null)
                {
                    foreach (InvoiceItemDTO item in ActiveInvoiceItems)
                    {
                        total += (decimal)item.Quantity * item.Price;
                    }
                }

                return total;
            }
        }

        /// <summary>
        /// Only Succeeded payments count; pending and other statuses are ignored. Example: a
        /// succeeded 100 and a pending 30 give 100.
        /// </summary>
        public decimal? PaidAmount
        {
            get
            {
                decimal? paid = 0;
                if (PaymentAmounts != null)
                {
                    foreach (var paymentAmount in PaymentAmounts.Where(x => x.PaymentStatus == PaymentStatus.Succeeded))
                    {
                        paid += paymentAmount.Amount;
                    }
                }

                return paid;
            }
        }

        /// <summary>
        /// The outstanding amount, with null coalesced to zero. Continuing the examples above, 120
        /// minus 100 leaves 20. An overpaid invoice gives a negative balance.
        /// </summary>
        public decimal TotalBalance => (TotalAmount - PaidAmount) ?? 0;

        /// <summary>
        /// Has no status check, so the date can be set on an invoice in any state.
        /// </summary>
        public DORLELIOResult SetInvoiceDistributedDate(DateTime date)
        {
            InvoiceDistributedDate = date;
            return DORLELIOResult.Success();
        }

        /// <summary>
        /// A missing collection returns a failure, while an empty one returns success with false.
        /// Callers must check the result before reading the value.
        /// </summary>
        public DORLELIOResult<bool> HasPendingPayments()
        {
            if (PaymentAmounts == null)
            {
                return DORLELIOResult.Fail<bool>("PaymentAmounts is null");
            }

            return DORLELIOResult.Success(PaymentAmounts.Any(x => x.PaymentStatus == PaymentStatus.Pending));
        }

        /// <summary>
        /// Adds a payment to it's payment collection
        /// </summary>
        /// <param name="paymentAmount"></param>
        /// <returns></returns>
        public DORLELIOResult Pay(PaymentAmountDTO paymentAmount)
        {
            // The payment is appended without any status check, so payments can be added at any
            // stage. The first payment on a draft moves it to InProgress.
            if (PaymentAmounts == null)
            {
                PaymentAmounts = new List<PaymentAmountDTO>();
            }

            PaymentAmounts.Add(paymentAmount);

            return DORLELIOResult.Success();
        }

        public DORLELIOResult SetInvoiceNumber(string number)
        {
            // Null or empty numbers are rejected. Once a number is set, Status reports Invoiced
            // unless a TSE id or cancellation date takes precedence.
            if (string.IsNullOrEmpty(number))
            {
                return DORLELIOResult.Fail(AccountingModuleErrors.InvoiceNotGenerated);
            }

            InvoiceNumber = number;

            return DORLELIOResult.Success();
        }

        public DORLELIOResult AddInvoiceItems(List<InvoiceItemDTO> items)
        {
            // This compares underlying enum values, so only statuses numbered below InProgress
            // pass. InProgress itself is rejected, which means recording a payment blocks further
            // item changes.
            if (Status >= InvoiceStatus.InProgress)
            {
                return AccountingModuleErrors.InvoiceNotEditable.ToDORLELIOResult();
            }
            // Stamps the caller's own item objects with this invoice's Id; no copies are made.
            items.ForEach(x => x.InvoiceId = Id);

            InvoiceItems.AddRange(items);

            return DORLELIOResult.Success();
        }

        /// <summary>
        /// The status rule is checked once, before any removal. Each id is then passed to the
        /// RemoveById extension.
        /// </summary>
        public DORLELIOResult RemoveInvoiceItems(List<Guid> items)
        {
            if (Status >= InvoiceStatus.InProgress)
            {
                return AccountingModuleErrors.InvoiceNotEditable.ToDORLELIOResult();
            }
            foreach (Guid itemId in items)
            {
                InvoiceItems.RemoveById(itemId);
            }

            return DORLELIOResult.Success();
        }

        /// <summary>
        /// Builds a new AnotherInvoice that reverses this invoice's items and payments and appends
        /// the replacement items from toBeAdded. Example: a kept item with quantity 2 becomes -2,
        /// while an added item with quantity 1 stays 1.
        /// </summary>
        public InvoiceDTO CreateModificationInvoiceDTO(List<InvoiceItemDTO> toBeAdded, List<InvoiceItemDTO> toBeDeleted, DateTime referenceDate)
        {
            // Sign multiplier applied to the copied payment amounts below.
            int doc = -1;
            // negative invoice items
            var invoiceItems = InvoiceItems.Select(x => (InvoiceItemDTO)x.Clone()).ToList();

            // negative payments
            var paymentAmounts = new List<PaymentAmountDTO>();
            // Each cloned payment has its card and Adyen details replaced with their own Clone
            // results.
            foreach (var payment in PaymentAmounts)
            {
                var paymentToAdd = (PaymentAmountDTO)payment.Clone();
                paymentToAdd.AdyenPaymentDetails = payment.AdyenPaymentDetails?.Clone() as AdyenPaymentDetailsDTO;
                paymentToAdd.PaymentCardDetail = payment.PaymentCardDetail?.Clone() as PaymentCardDetailDTO;
                paymentAmounts.Add(paymentToAdd);
            }

            var positiveInvoiceItems = toBeAdded.Select(x => (InvoiceItemDTO)x.Clone()).ToList();

            // Drops an item only when its CancelledInvoiceItemId matches the Id of an entry in
            // toBeDeleted. Items without that link are always kept.
            invoiceItems = invoiceItems.Where(x => !(x.CancelledInvoiceItemId.HasValue && toBeDeleted.Select(y => y.Id).Contains(x.CancelledInvoiceItemId.Value)))
                .ToList();

            foreach (var item in invoiceItems)
            {
                // Clearing Id and InvoiceId makes the copies new records that belong to no invoice
                // yet.
                item.Id = Guid.Empty;
                item.InvoiceId = Guid.Empty;
                item.ServiceDate = item.ServiceDate;
                item.Quantity = -1 * item.Quantity;
            }

            positiveInvoiceItems.ForEach(x => x.InvoiceId = Guid.Empty);
            invoiceItems.AddRange(positiveInvoiceItems);

            // Runs over the combined list, so the added items lose their Ids as well.
            invoiceItems.ForEach(x => x.Id = Guid.Empty);
            invoiceItems.ForEach(x => x.InvoiceId = Guid.Empty);

            // Every copied payment becomes a Succeeded payment dated referenceDate with its amount
            // negated, whatever its original status. Example: a pending 50 becomes a succeeded
            // -50.
            foreach (var paymentAmount in paymentAmounts)
            {
                paymentAmount.Id = Guid.Empty;
                paymentAmount.PaymentDate = referenceDate;
                paymentAmount.Amount = doc * paymentAmount.Amount;
                paymentAmount.PaymentStatus = PaymentStatus.Succeeded;
            }

            // Only the hotel, contact, items, payments, dates and type are carried over.
            // Recipient, creator, name and TSE fields stay unset.
            var newInvoice = new InvoiceDTO
            {
                HotelId = this.HotelId,
                ContactId = this.ContactId,
                InvoiceItems = invoiceItems,
                // negative payments
                PaymentAmounts = paymentAmounts,
                ServiceDate = referenceDate,
                InvoiceType = DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType.AnotherInvoice,
                DueDate = referenceDate
            };

            return newInvoice;
        }

        /// <summary>
        /// Mirrors every item, active or cancelled, with its quantity negated, and links the new
        /// invoice back to this one through CancelledInvoiceId. It does not set this invoice's
        /// CancellationDate, so this invoice's Status is unaffected.
        /// </summary>
        public InvoiceDTO CreateCancellationInvoiceDTO(Guid paymentMethodIdForCredit, DateTime cancellationReferenceDate, string? cultureCode = null)
        {
            var invoiceItems = InvoiceItems.Select(x => (InvoiceItemDTO)x.Clone()).ToList();

            foreach (var item in invoiceItems)
            {
                // The original Id must be copied before the next lines clear it, otherwise the
                // back link would be lost.
                item.CancelledInvoiceItemId = item.Id;
                item.InvoiceId = Guid.Empty;
                item.Id = Guid.Empty;
                item.ServiceDate = item.ServiceDate;
                item.Quantity = -1 * item.Quantity;
            }

            // CancelledTSETransaction carries the original TSETransaction, and the creator names
            // are copied from the original.
            var newInvoice = new InvoiceDTO
            {
                InvoiceName = $"Stornorechnung zur Rechnung {this.InvoiceNumber}",
                HotelId = this.HotelId,
                ContactId = this.ContactId,
                InvoiceItems = invoiceItems,
                ServiceDate = cancellationReferenceDate,
                InvoiceType = DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType.CancellationInvoice,
                CancelledInvoiceId = this.Id,
                DueDate = cancellationReferenceDate,
                CreatorLastname = this.CreatorLastname,
                CreatorFirstname = this.CreatorFirstname,
                CancelledTSETransaction = this.TSETransaction,
                PaymentAmounts = MapToCreditedPayments(paymentMethodIdForCredit, cancellationReferenceDate)
            };

            return newInvoice;
        }

        /// <summary>
        /// Splits payments by whether they already use the credit method; both groups are negated
        /// and booked to that method as Succeeded. Payments on other methods record their original
        /// method as the cancelled method, and take that method's cancellation accounting number
        /// and the transaction id. Entries already on the credit method keep their own
        /// cancelled-method link and accounting number. Example with credit method C: a card
        /// payment of 100 yields -100 on C with the card as cancelled method, and an entry of 20
        /// already on C yields -20.
        /// </summary>
        private List<PaymentAmountDTO>? MapToCreditedPayments(Guid paymentMethodIdForCredit, DateTime cancellationReferenceDate)
        {
            var takenPayments = PaymentAmounts
                .Where(x => x.PaymentMethodId != paymentMethodIdForCredit)
                .Select(x =>
                {
                    int doc = -1;
                    var paymentAmount = new PaymentAmountDTO();
                    paymentAmount.Amount = doc * x.Amount;
                    paymentAmount.CancelledPaymentMethod = x.PaymentMethod;
                    paymentAmount.CancelledPaymentMethodId = x.PaymentMethodId;
                    paymentAmount.PaymentDate = cancellationReferenceDate;
                    paymentAmount.PaymentMethodId = paymentMethodIdForCredit;
                    paymentAmount.PaymentStatus = PaymentStatus.Succeeded;
                    // Reads the source payment's PaymentMethod, so that navigation property must
                    // be loaded for every payment not on the credit method.
                    paymentAmount.AccountingNumber = x.PaymentMethod.AccountingNumberCancellation;
                    paymentAmount.PaymentCardDetail = x.PaymentCardDetail?.Clone() as PaymentCardDetailDTO;
                    paymentAmount.AdyenPaymentDetails = x.AdyenPaymentDetails?.Clone() as AdyenPaymentDetailsDTO;
                    paymentAmount.TransactionId = x.TransactionId;
                    return paymentAmount;
                }) ?? Enumerable.Empty<PaymentAmountDTO>();

            var creditPayments = PaymentAmounts
                .Where(x => x.PaymentMethodId == paymentMethodIdForCredit)
                .Select(x =>
                {
                    int doc = -1;
                    var paymentAmount = new PaymentAmountDTO();
                    paymentAmount.Amount = doc * x.Amount;
                    paymentAmount.CancelledPaymentMethod = x.CancelledPaymentMethod;
                    paymentAmount.CancelledPaymentMethodId = x.CancelledPaymentMethodId;
                    paymentAmount.PaymentDate = cancellationReferenceDate;
                    paymentAmount.PaymentMethodId = paymentMethodIdForCredit;
                    paymentAmount.PaymentStatus = PaymentStatus.Succeeded;
                    paymentAmount.AccountingNumber = x.AccountingNumber;
                    paymentAmount.PaymentCardDetail = x.PaymentCardDetail?.Clone() as PaymentCardDetailDTO;
                    paymentAmount.AdyenPaymentDetails = x.AdyenPaymentDetails?.Clone() as AdyenPaymentDetailsDTO;
                    return paymentAmount;
                }) ?? Enumerable.Empty<PaymentAmountDTO>();

            var creditedPayments = new List<PaymentAmountDTO>();
            // The result lists the other-method credits first, then the credit-method entries,
            // regardless of their original order.
            creditedPayments.AddRange(takenPayments);
            creditedPayments.AddRange(creditPayments);

            return creditedPayments;
        }

        /// <summary>
        /// The status is checked here and again inside AddInvoiceItems. The other invoice's item
        /// objects are re-stamped with this Id and added by reference, so both invoices then hold
        /// the same instances.
        /// </summary>
        public DORLELIOResult AddInvoiceItemsFromAnotherInvoice(InvoiceDTO anotherInvoice)
        {
            if (this.Status < InvoiceStatus.InProgress)
            {
                return AddInvoiceItems(anotherInvoice.InvoiceItems);
            }
            return AccountingModuleErrors.InvoiceNotEditable.ToDORLELIOResult();
        }

        /// <summary>
        /// Returns separate errors for non-drafts and for main invoices, following the same rule
        /// the Deletable getter applies.
        /// </summary>
        public DORLELIOResult MarkAsDeletable()
        {
            if (Status != InvoiceStatus.Draft)
            {
                return AccountingModuleErrors.InvoiceNotDeletable.ToDORLELIOResult();
            }
            if (InvoiceType == DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType.MainInvoice)
            {
                return AccountingModuleErrors.MainInvoiceNotDeletable.ToDORLELIOResult();
            }

            Deletable = true;

            return DORLELIOResult.Success();
        }

        /// <summary>
        /// A Guid.Empty id counts as missing just like null. Turning automatic payment off always
        /// succeeds and stores whatever id is passed, including null.
        /// </summary>
        public DORLELIOResult ConfigureAutomaticPayment(bool payAutomatically, Guid? creditCardForAutomaticChargesId)
        {
            if (payAutomatically && creditCardForAutomaticChargesId.GetValueOrDefault(Guid.Empty) == Guid.Empty)
            {
                return AccountingModuleErrors.MissingCreditCardInformationForAutomaticPayment.ToDORLELIOResult();
            }

            this.AutomaticallyChargeCreditcard = payAutomatically;
            this.CreditCardForAutomaticallyChargesId = creditCardForAutomaticChargesId;

            return DORLELIOResult.Success();
        }

        /// <summary>
        /// Items without a ReservationRoomId are grouped under Guid.Empty, so unlinked items plus
        /// one room make two groups. An invoice with no items has zero groups and returns false.
        /// </summary>
        public bool HasInvoiceItemsOnlyFromOneReservationRoom()
        {
            return InvoiceItems.GroupBy(x => x.ReservationRoomId.GetValueOrDefault(Guid.Empty))
                .Count() == 1;
        }

        /// <summary>
        /// Main invoices get the enum description. Otherwise the name is the contact's shortened
        /// full name, followed by ", room number category" for each distinct reservation room.
        /// Without a contact, the result begins with the separator.
        /// </summary>
        public DORLELIOResult<string> GetInvoiceName()
        {
            var sb = new System.Text.StringBuilder();
            if (InvoiceType == DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType.MainInvoice)
            {
                return DORLELIOResult.Success(DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType.MainInvoice.GetDescription());
            }
            if (Contact != null && Contact.Id != Guid.Empty)
            {
                sb.Append(Contact.GetShortenedFullName());
            }

            foreach (var reservationRoom in this.InvoiceItems.Where(x => x.ReservationRoom != null).Select(x => x.ReservationRoom).Distinct())
            {
                var roomNumber = reservationRoom?.Room?.RoomNumber ?? "";
                sb.Append(", ");
                sb.Append(StringExtensions.Join(" ", new object[] { roomNumber, reservationRoom?.CategoryShortName }));
            }
            // The stored InvoiceName is only a fallback. It is used when a Contact object with an
            // empty Id exists and nothing else was appended; a null Contact skips it.
            if (Contact != null && Contact.Id == Guid.Empty && string.IsNullOrWhiteSpace(sb.ToString()) && InvoiceName != null)
            {
                sb.Append(this.InvoiceName);
            }

            return DORLELIOResult.Success(sb.ToString());
        }

        /// <summary>
        /// MemberwiseClone copies every field. The payment and item lists are then rebuilt from
        /// element clones, so either list on the copy can be edited without affecting this
        /// instance. Files, SentMessages, Contact and other references stay shared.
        /// </summary>
        public object Clone()
        {
            var cloned = (InvoiceDTO)this.MemberwiseClone();

            if (PaymentAmounts != null)
            {
                cloned.PaymentAmounts = PaymentAmounts.Select(x => (PaymentAmountDTO)x.Clone()).ToList();
            }
            if (InvoiceItems != null)
            {
                cloned.InvoiceItems = InvoiceItems.Select(x => (InvoiceItemDTO)x.Clone()).ToList();
            }

            return cloned;
        }

        /// <summary>
        /// Orders by Id only, which gives a stable order but not a chronological one.
        /// </summary>
        public int CompareTo(InvoiceDTO? other)
        {
            return this.Id.CompareTo(other.Id);
        }

        /// <summary>
        /// Compares Ids only, whatever the contents.
        /// </summary>
        public bool Equals(InvoiceDTO? other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Id == other.Id;
        }
    }
}
