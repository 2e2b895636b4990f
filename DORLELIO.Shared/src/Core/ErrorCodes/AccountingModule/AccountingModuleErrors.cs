/*
 * Accounting error codes 2001 to 2031, each with a German user-facing message in a Description
 * attribute. Across these error enums each module has its own thousands block: reservation 1xxx,
 * accounting 2xxx, payment 3xxx, master data 4xxx, keys 5xxx, administration 6xxx, messages 7xxx,
 * core 8xxx and automatic item booking 9xxx. No two codes share a number.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.AccountingModule
{
    public enum AccountingModuleErrors
    {
        /// <summary>
        /// Codes 2001 to 2004 cover invoices that cannot be edited, deleted or found; 2003 singles
        /// out the main invoice.
        /// </summary>
        [Description("Die Rechnung ist nicht editierbar")]
        InvoiceNotEditable = 2001,
        [Description("Die Rechnung kann nicht gelöscht werden")]
        InvoiceNotDeletable = 2002,
        [Description("Hauptrechnung nicht löschbar")]
        MainInvoiceNotDeletable = 2003,
        [Description("Rechnung konnte nicht gefunden werden")]
        InvoiceNotFound = 2004,
        [Description("Zahlung nicht möglich. Rechnung bereits storniert")]
        NoPaymentPossibleOnCancelledInvoices = 2005,
        /// <summary>
        /// Sending requires an invoice in the billed state. Codes 2007 and 2008 cover a recipient
        /// that cannot be determined or has no e-mail address.
        /// </summary>
        [Description("Rechnung nur im fakturierten Zustand verschickbar")]
        InvoiceOnlyInBilledStatusSendable = 2006,
        [Description("Rechnungsempfänger nicht ermittelbar")]
        InvoiceDocumentRecipientNotDeterminable = 2007,
        [Description("Rechnungsempfänger besitzt keine E-Mail")]
        InvoiceDocumentRecipientHasNoEMail = 2008,
        [Description("Rechnung bereits storniert")]
        InvoiceAlreadyCancelled = 2009,
        [Description("Eine Zahlung ist nicht löschbar")]
        PaymentCannotBeDeleted=2010,
        [Description("Rechnung bereits fakturiert oder storniert")]
        InvoiceAlreadyInvoicedOrCancelled=2011,
        [Description("Es konnten keine Zahlungsmethode mit dem Typ Kredit-Karte gefunden werden")]
        NoPaymentMethodFoundForTypeCreditCard=2012,
        [Description("Es konnte keine Zahlung gefunden werden für die Rückbuchung")]
        NoPaymentFoundForReBooking=2013,
        [Description("Rechnungsdokument konnte nicht gefunden werden")]
        InvoiceDocumentNotFound = 2014,
        [Description("Rechnungsinhalt konnte nicht geladen werden")]
        InvoiceDocumentContentCouldNotBeLoaded=2015,
        /// <summary>
        /// This code differs from 2027. Here a document is asked for, but none exists because the
        /// invoice is unbilled. Code 2027 instead refuses to create one for an unbilled invoice.
        /// </summary>
        [Description("Es existiert kein Rechnungsdokument, da die Rechnung noch nicht fakturiert wurde.")]
        NoInvoiceDocumentBecauseInvoiceNotBilled=2016,
        [Description("Ungültige Zahlungsanfrage")]
        InvalidPaymentRequest = 2017,
        [Description("Es konnten keine Zahlungsmethode mit dem Typ Erstattung gefunden werden")]
        NoPaymentMethodFoundForTypeRefund = 2018,
        [Description("Zahlung wurde bereits rückerstattet")]
        PaymentAlreadyRefunded = 2019,
        /// <summary>
        /// Codes 2020 and 2021 state the two billing preconditions: the balance must be zero, and
        /// at least one invoice item must exist.
        /// </summary>
        [Description("Rechnung kann nicht fakturiert werden, da das Saldo nicht 0 ist")]
        InvoiceCannotBeBilledBecauseBalanceIsNotZero = 2020,
        [Description("Rechnung kann nicht fakturiert werden, da keine Leistungen hinterlegt sind")]
        InvoiceCannotBeBilledBecauseNoInvoiceItemsFound = 2021,
        [Description("Erstattung ist nicht möglich für ausgewählte Zahlungsmethode")]
        PaymenRefundNotSupportedForPaymentType = 2022,
        [Description("Rechnung wurde nicht generiert")]
        InvoiceNotGenerated = 2023,
        /// <summary>
        /// Same message as ReservationModuleErrors.MissingCreditCardInformationForAutomaticPayment,
        /// which uses code 1045.
        /// </summary>
        [Description("Für eine automatische Zahlung sind Kreditkartendaten des Gastes erforderlich.")]
        MissingCreditCardInformationForAutomaticPayment = 2024,
        [Description("Fehler nach der Fiskalisierung.")]
        FailureAfterFiscalization = 2025,
        /// <summary>
        /// Code 2025 reports a failure after fiscalization. This message instead tells the user
        /// that the fiscalization exchange is retried in the background.
        /// </summary>
        [Description("Fehler bei der Fiskalisierung. Die Kommunikation wird im Hintergrund erneut angestoßen.")]
        FailureDuringFiscalizationRetryInBackground = 2026,
        [Description("Die Erstellung des Rechnungsdokuments ist nur mit fakturierten Rechnungen möglich.")]
        CreationOfInvoiceDocumentOnlyOnBilledInvoicesAllowed = 2027,
        [Description("Das Rechnungsdokument wurde bereits erzeugt.")]
        InvoiceDocumentAlreadyCreated = 2028,
        [Description("Fehler bei der Erzeugung des Rechnungsdokuments.")]
        FailuringDuringProcessingOfInvoiceDocument = 2029,
        /// <summary>
        /// Refunds are refused on an invoice that is already billed or cancelled. Code 2019 covers
        /// a payment already refunded, and 2022 a payment method without refund support.
        /// </summary>
        [Description("Erstattung bei bereits fakturierter oder stornierter Rechnung ist nicht möglich.")]
        NoRefundPossibleOnFiscalizedOrCancelledInvoice = 2030,
        [Description("Rechnungs-Id ist leer.")]
        InvoiceIdIsEmpty = 2031
    }
}
