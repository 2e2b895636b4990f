/*
 * Defines plain data classes for payments through Adyen, all nested inside the AdyenDTOs
 * container. A small online-checkout group (PaymentMethod, Amount, TerminalAdditionalData) sits
 * beside a much larger set for terminal messages: requests wrap in SaleToPOIRequest and answers in
 * SaleToPOIResponse. No class has methods or validation; each is a bag of auto-properties that
 * callers fill and link by reference into trees, e.g. SaleToPOIRequest → PaymentRequest →
 * PaymentTransaction → AmountsReq. Many optional values come with a separate bool? ...Specified
 * partner that nothing in the file keeps in step with its value. Only three properties carry
 * defaults: AbortReason, MessageCategory and ProtocolVersion.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.Payment.Adyen;

/// <summary>
/// Has no fields or methods of its own and serves only as a container, so outside code names each
/// type through it, e.g. AdyenDTOs.PaymentRequest, and no AdyenDTOs instance is needed to use them.
/// </summary>
public class AdyenDTOs
{
    /// <summary>
    /// Payment details for the online flow: four Encrypted* strings and HolderName for a card, or
    /// StoredPaymentMethodId for a saved method. Nothing here checks which group is filled, so
    /// both, one or neither may be set, and the Encrypted* values are kept as opaque text that is
    /// never decoded or parsed here.
    /// </summary>
    public class PaymentMethod {
        public string Type { get; set; }
        
        public string EncryptedCardNumber { get; set; }
        
        public string EncryptedExpiryMonth { get; set; }
        
        public string EncryptedExpiryYear { get; set; }
        
        public string EncryptedSecurityCode { get; set; }
        
        public string HolderName { get; set; }
        
        public string StoredPaymentMethodId { get; set; }

    }
    
    /// <summary>
    /// Pairs a currency string with a whole-number amount; the two are not checked against each
    /// other.
    /// </summary>
    public class Amount {
        public string Currency { get; set; }

        /// <summary>
        /// An int, unlike the decimal? amounts in the terminal types, so it cannot hold a fraction;
        /// a value with cents has to be scaled to whole units by the caller before it is stored
        /// here.
        /// </summary>
        public int Value { get; set; }
    }
    
    /// <summary>
    /// Holds both values as plain strings; any structure inside AdjustAuthorisationData is built
    /// and parsed by the caller, not here.
    /// </summary>
    public class TerminalAdditionalData {
        public string AdjustAuthorisationData { get; set; }
        public string MerchantReference { get; set; }
    }

    /// <summary>
    /// Envelope for an outgoing terminal message: a MessageHeader plus one slot per request kind.
    /// Every body is an independent nullable reference, so the class allows zero or several bodies
    /// at once; keeping a single body that matches the header is up to the code that builds it.
    /// </summary>
    public class SaleToPOIRequest {
        public MessageHeader MessageHeader { get; set; }

        public PaymentRequest PaymentRequest { get; set; }
        
        public ReversalRequest ReversalRequest { get; set; }
        
        public EventNotification EventNotification { get; set; }
        
        public TransactionStatusRequest TransactionStatusRequest { get; set; }
        
        public AbortRequest AbortRequest { get; set; }
    }

    /// <summary>
    /// Asks about an earlier message identified through MessageReference. ReceiptReprintFlag is a
    /// plain bool, so it defaults to false and, unlike the bool? flags elsewhere, has no unset
    /// state.
    /// </summary>
    public class TransactionStatusRequest {
        public bool ReceiptReprintFlag { get; set; }

        /// <summary>
        /// Null and an empty array are distinct values here; the class treats neither as special.
        /// </summary>
        public string[] DocumentQualifier { get; set; }
        
        public MessageReference MessageReference { get; set; }
    }

    /// <summary>
    /// Identifies the message to stop through MessageReference, the same shape
    /// TransactionStatusRequest uses.
    /// </summary>
    public class AbortRequest {
        public MessageReference MessageReference { get; set; }
        
        /// <summary>
        /// Starts as "MerchantAbort" on every new instance but stays settable, so a caller may
        /// overwrite it with any string, including null.
        /// </summary>
        public string AbortReason { get; set; } = "MerchantAbort";
    }

    /// <summary>
    /// Points back at an earlier message by SaleID and ServiceID; shared by
    /// TransactionStatusRequest and AbortRequest, so a change here affects both.
    /// </summary>
    public class MessageReference {
        public string SaleID { get; set; }
        
        public string ServiceID { get; set; }
        
        /// <summary>
        /// Defaults to "Payment" unless the caller assigns another category after construction.
        /// </summary>
        public string MessageCategory { get; set; } = "Payment";
    }

    /// <summary>
    /// All four members are strings; TimeStamp here is text, unlike the DateTime in
    /// TransactionIdentification, so its format is whatever the caller writes.
    /// </summary>
    public class EventNotification {
        public string RejectedMessage { get; set; }

        public string EventToNotify { get; set; }
        
        public string TimeStamp { get; set; }
        
        public string EventDetails { get; set; }
    }

    /// <summary>
    /// Refers to a prior transaction through OriginalPOITransaction and optionally states how much
    /// to take back.
    /// </summary>
    public class ReversalRequest {
        public OriginalPOITransaction OriginalPOITransaction { get; set; }

        public CustomerOrder CustomerOrderID { get; set; }
        
        public string SaleReferenceID { get; set; }
        
        public string ReversalReason { get; set; }
        
        /// <summary>
        /// ReversedAmount and ReversedAmountSpecified are both nullable and independent; e.g. 12.50
        /// with the flag left null is a state the class accepts without complaint.
        /// </summary>
        public decimal? ReversedAmount  { get; set; }
        
        public bool? ReversedAmountSpecified  { get; set; }
        
        public SaleData SaleData { get; set; }
    }

    /// <summary>
    /// Shared by ReversalRequest, PaymentTransaction and ReversalResponse, so adding or changing a
    /// member here changes all three messages.
    /// </summary>
    public class OriginalPOITransaction {
        public TransactionIdentification POITransactionID { get; set; }

        public string ApprovalCode { get; set; }
        
        public TransactionIdentification HostTransactionID { get; set; }
        
        public string SaleID { get; set; }
        
        public string POIID { get; set; }
        
        /// <summary>
        /// Nullable, so it has three states: true, false and unset.
        /// </summary>
        public bool? ReuseCardDataFlag { get; set; }
        
        public string CustomerLanguage { get; set; }
        
        public string AcquirerID { get; set; }
    }

    /// <summary>
    /// Body of a payment request: sale context, amounts and conditions, payment details and
    /// optional loyalty entries.
    /// </summary>
    public class PaymentRequest {
        public SaleData SaleData { get; set; }

        public PaymentTransaction PaymentTransaction { get; set; }
        
        public PaymentData PaymentData { get; set; }
        
        /// <summary>
        /// One entry per loyalty item; null and an empty array both mean no entries reach the
        /// receiver as far as this class is concerned, but they are different values.
        /// </summary>
        public LoyaltyData[] LoyaltyData { get; set; }
    }

    public class LoyaltyData {
        public TransactionIdentification CardAcquisitionReference { get; set; }
        
        public LoyaltyAccountID LoyaltyAccountID { get; set; }
        
        public LoyaltyAmount LoyaltyAmount { get; set; }
    }

    /// <summary>
    /// CardAcquisitionReference reuses TransactionIdentification, whose TimeStamp is non-nullable,
    /// so referencing an earlier acquisition always carries some DateTime value.
    /// </summary>
    public class PaymentData {
        public TransactionIdentification CardAcquisitionReference { get; set; }

        /// <summary>
        /// Kept as a string, so its date format is not checked or converted here.
        /// </summary>
        public string RequestedValidityDate { get; set; }
        
        public Instalment Instalment { get; set; }
        
        public CustomerOrder CustomerOrder { get; set; }
        
        public PaymentInstrumentData PaymentInstrumentData { get; set; }
        
        public string PaymentType { get; set; }
        
        public bool? SplitPaymentFlag { get; set; }
    }

    /// <summary>
    /// Groups what to charge (AmountsReq), optional link to an earlier transaction, limits on how
    /// to pay, and the basket lines.
    /// </summary>
    public class PaymentTransaction {
        public AmountsReq AmountsReq { get; set; }

        public OriginalPOITransaction OriginalPOITransaction { get; set; }
        
        public TransactionConditions TransactionConditions { get; set; }
        
        public SaleItem[] SaleItem { get; set; }
    }

    /// <summary>
    /// Each amount is a decimal? with a bool? ...Specified partner, and nothing ties the two
    /// together. For example RequestedAmount = 25.00 with RequestedAmountSpecified left null, or
    /// the flag true with the amount null, are both allowed; how a receiver reads such pairs is
    /// decided outside this class.
    /// </summary>
    public class AmountsReq {
        public string Currency { get; set; }

        public decimal? RequestedAmount { get; set; }
        
        public bool? RequestedAmountSpecified { get; set; }
        
        public decimal? CashBackAmount { get; set; }
        
        public bool? CashBackAmountSpecified { get; set; }
        
        public decimal? TipAmount { get; set; }
        
        public bool? TipAmountSpecified { get; set; }
        
        public decimal? PaidAmount { get; set; }

        public bool? PaidAmountSpecified { get; set; }

        public decimal? MinimumAmountToDeliver { get; set; }

        public bool? MinimumAmountToDeliverSpecified { get; set; }

        public decimal? MaximumCashBackAmount { get; set; }

        public bool? MaximumCashBackAmountSpecified { get; set; }

        public decimal? MinimumSplitAmount { get; set; }

        public bool? MinimumSplitAmountSpecified { get; set; }
    }

    /// <summary>
    /// Every list is a nullable string array; the class does not interpret entries, so spelling and
    /// case must match what the receiver expects.
    /// </summary>
    public class TransactionConditions {
        public string[] AllowedPaymentBrand { get; set; }

        public string[] AcquirerID { get; set; }
        
        public string[] AllowedLoyaltyBrand { get; set; }
        
        public string[] ForceEntryMode { get; set; }
        
        /// <summary>
        /// DebitPreferredFlag and ForceOnlineFlag are bool?, so leaving them null differs from
        /// setting false.
        /// </summary>
        public bool? DebitPreferredFlag { get; set; }
        
        public string LoyaltyHandling { get; set; }
        
        public string CustomerLanguage { get; set; }
        
        public bool? ForceOnlineFlag { get; set; }
        
        public string MerchantCategoryCode { get; set; }
    }

    /// <summary>
    /// One basket line. Quantity, UnitPrice and ItemAmount are stored separately and never derived
    /// from each other: with Quantity 2 and UnitPrice 3.50, ItemAmount stays null unless the caller
    /// assigns 7.00 itself.
    /// </summary>
    public class SaleItem {
        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Pairs with UnitOfMeasure, which is a string and can already be null on its own.
        /// </summary>
        public bool? UnitOfMeasureSpecified { get; set; }

        public decimal? Quantity { get; set; }
        
        public bool? QuantitySpecified { get; set; }
        
        public decimal? UnitPrice { get; set; }
        
        public bool? UnitPriceSpecified { get; set; }

        public string TaxCode { get; set; }
        
        public string SaleChannel { get; set; }
        
        public string ProductLabel { get; set; }
        
        public string AdditionalProductInfo { get; set; }
        
        /// <summary>
        /// Nullable int, so an unset line carries null rather than 0.
        /// </summary>
        public int? ItemID { get; set; }
        
        public string ProductCode { get; set; }
        
        public string EanUpc { get; set; }
        
        public decimal? ItemAmount { get; set; }
    }

    /// <summary>
    /// Shared by requests, responses and RepeatedMessageResponse; all identity fields are plain
    /// strings with no format checks.
    /// </summary>
    public class MessageHeader {
        public string MessageClass { get; set; }

        public string MessageCategory { get; set; }
        
        public string MessageType { get; set; }
        
        public string ServiceID { get; set; }
        
        public string DeviceID { get; set; }
        
        public string SaleID { get; set; }
        
        public string POIID { get; set; }
        
        /// <summary>
        /// Get-only with an initializer, so every MessageHeader reports "3.0" and no caller can
        /// change it after construction.
        /// </summary>
        public string ProtocolVersion { get; } = "3.0";
    }

    /// <summary>
    /// Sale-side context reused by PaymentRequest, ReversalRequest and PaymentResponse, so the same
    /// fields travel out and come back.
    /// </summary>
    public class SaleData {
        public TransactionIdentification SaleTransactionID { get; set; }

        public SaleTerminalData SaleTerminalData { get; set; }
        
        public SponsoredMerchant[] SponsoredMerchant { get; set; }
        
        /// <summary>
        /// SaleToPOIData and SaleToAcquirerData are strings; any structured content has to be
        /// turned into text before it is assigned, and the SaleToAcquirerData class below cannot be
        /// assigned to this property directly.
        /// </summary>
        public string SaleToPOIData { get; set; }
        
        public string SaleToAcquirerData { get; set; }
        
        public SaleToIssuerData SaleToIssuerData { get; set; }
        
        public string OperatorID { get; set; }
        
        public string OperatorLanguage { get; set; }
        
        public string ShiftNumber { get; set; }
        
        public string SaleReferenceID { get; set; }
        
        public string TokenRequestedType { get; set; }
        
        /// <summary>
        /// Partner flag for TokenRequestedType; both are nullable and set independently.
        /// </summary>
        public bool? TokenRequestedTypeSpecified { get; set; }
        
        public string CustomerOrderID { get; set; }
        
        public string[] CustomerOrderReq { get; set; }
    }

    /// <summary>
    /// Identifies a transaction by ID and time, used for POI, host, sale, loyalty, acquirer and
    /// card-acquisition references. TimeStamp is a non-nullable DateTime, so when never assigned it
    /// holds DateTime.MinValue rather than null.
    /// </summary>
    public class TransactionIdentification {
        public string TransactionID { get; set; }

        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// Terminal description attached to SaleData; SaleProfile nests two more profile strings.
    /// </summary>
    public class SaleTerminalData {
        public string SaleCapabilities { get; set; }

        public SaleProfile SaleProfile { get; set; }
        
        public string TerminalEnvironment { get; set; }
        
        /// <summary>
        /// Partner flag for TerminalEnvironment; nothing here keeps the two consistent.
        /// </summary>
        public bool? TerminalEnvironmentSpecified { get; set; }
        
        public string TotalsGroupID { get; set; }
    }

    public class SaleProfile {
        public string ServiceProfiles { get; set; }

        public string GenericProfile { get; set; }
    }

    /// <summary>
    /// Entries sit in an array on SaleData, one per sponsored merchant; every field is a plain
    /// string.
    /// </summary>
    public class SponsoredMerchant {
        public string MerchantName { get; set; }

        public string MerchantAddress { get; set; }
        
        public string MerchantCountry { get; set; }
        
        public string MerchantCategoryCode { get; set; }
        
        public string RegistrationID { get; set; }

    }

    /// <summary>
    /// Acquirer-side settings with nested ApplicationInfo and two key-value maps.
    /// </summary>
    public class SaleToAcquirerData {
        public string TenderOption { get; set; }

        public ApplicationInfo ApplicationInfo { get; set; }
        
        public string Currency { get; set; }
        
        public string MerchantAccount { get; set; }
        
        public string Store { get; set; }
        
        public string RecurringTokenService { get; set; }
        
        public string AuthorisationType { get; set; }
        
        public string RecurringDetailName { get; set; }
        
        public string RecurringContract { get; set; }
        
        public string ShopperReference { get; set; }
        
        public string ShopperEmail { get; set; }
        
        /// <summary>
        /// A SortedDictionary, so keys are enumerated in the order of the default string comparer;
        /// e.g. keys "b" then "a" added in that order enumerate as "a", "b".
        /// </summary>
        public SortedDictionary<string, string> Metadata { get; set; }
        
        public string ShopperStatement { get; set; }
        
        /// <summary>
        /// A Dictionary, so enumeration order is not guaranteed; Add throws on a duplicate key
        /// while the indexer overwrites the earlier value.
        /// </summary>
        public Dictionary<string, string> AdditionalData { get; set; }
    }

    /// <summary>
    /// Describes the software and devices behind a request through small nested descriptor types.
    /// </summary>
    public class ApplicationInfo {
        public CommonField AdyenLibrary { get; }
        /// <summary>
        /// CommonField carries only Name and Version and is shared by AdyenPaymentSource and
        /// MerchantApplication.
        /// </summary>
        public CommonField AdyenPaymentSource { get; set; }
        
        public ExternalPlatform ExternalPlatform { get; set; }
        
        public CommonField MerchantApplication { get; set; }
        
        public MerchantDevice MerchantDevice { get; set; }
        
        public ShopperInteractionDevice ShopperInteractionDevice { get; set; }
    }

    public class CommonField {
        public string Name { get; set; }
        public string Version { get; set; }
    }

    /// <summary>
    /// Like CommonField but adds Integrator.
    /// </summary>
    public class ExternalPlatform {
        public string Integrator { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
    }

    /// <summary>
    /// MerchantDevice has Reference where ShopperInteractionDevice has Locale; otherwise both hold
    /// Os and OsVersion strings.
    /// </summary>
    public class MerchantDevice {
        public string Os { get; set; }
        public string OsVersion { get; set; }
        public string Reference { get; set; }
    }

    public class ShopperInteractionDevice {
        public string Locale { get; set; }
        public string Os { get; set; }
        public string OsVersion { get; set; }
    }
    
    public class SaleToIssuerData {
        public string StatementReference { get; set; }
    }
    
    /// <summary>
    /// Terminal-side identifiers returned in PaymentResponse and ReversalResponse.
    /// </summary>
    public class POIData {
        public TransactionIdentification POITransactionID { get; set; }

        public string POIReconciliationID { get; set; }
    }

    /// <summary>
    /// Outcome of a payment. PaymentInstrumentData and Instalment are the same types used on the
    /// request side in PaymentData, so a change to them alters both directions.
    /// </summary>
    public class PaymentResult {
        public PaymentInstrumentData PaymentInstrumentData { get; set; }
        
        public AmountsResp AmountsResp { get; set; }
        
        public Instalment Instalment { get; set; }
        
        public CurrencyConversion[] CurrencyConversion { get; set; }
        
        /// <summary>
        /// Two signature forms coexist: CapturedSignature holds points, while ProtectedSignature
        /// holds a ContentInformation envelope; both may be null or both set.
        /// </summary>
        public CapturedSignature CapturedSignature { get; set; }
        
        public ContentInformation ProtectedSignature { get; set; }
        
        public PaymentAcquirerData PaymentAcquirerData { get; set; }
        
        public string PaymentType { get; set; }
        
        public bool? MerchantOverrideFlag { get; set; }
        
        public string CustomerLanguage { get; set; }
        
        public bool? OnlineFlag { get; set; }
        
        /// <summary>
        /// Nullable array of method strings, passed through without interpretation.
        /// </summary>
        public string[] AuthenticationMethod { get; set; }
        
        public string ValidityDate { get; set; }
    }

    /// <summary>
    /// Slots for card, check, mobile and stored-value instruments are independent references;
    /// PaymentInstrumentType is a separate string that nothing here matches against whichever slot
    /// is filled.
    /// </summary>
    public class PaymentInstrumentData {
        public CardData CardData { get; set; }
        
        public CheckData CheckData { get; set; }
        
        public MobileData MobileData { get; set; }
        
        public string PaymentInstrumentType { get; set; }
        
        public StoredValueAccountID StoredValueAccountID { get; set; }
        
        /// <summary>
        /// The same ContentInformation type also appears as CardData.ProtectedCardData; the two
        /// properties are separate and not synchronised.
        /// </summary>
        public ContentInformation ProtectedCardData { get; set; }
    }

    /// <summary>
    /// Can hold protected card data and SensitiveCardData at the same time; nothing here clears one
    /// when the other is set.
    /// </summary>
    public class CardData {
        public ContentInformation ProtectedCardData { get; set; }
        
        public SensitiveCardData SensitiveCardData { get; set; }
        
        public string[] AllowedProductCode { get; set; }
        
        public AllowedProduct[] AllowedProduct { get; set; }
        
        public PaymentToken PaymentToken { get; set; }
        
        public CustomerOrder[] CustomerOrder { get; set; }
        
        public string PaymentBrand { get; set; }
        
        /// <summary>
        /// MaskedPAN is stored as given; no masking is applied in this class.
        /// </summary>
        public string MaskedPAN { get; set; }
        
        public string PaymentAccountRef { get; set; }
        
        /// <summary>
        /// EntryMode is an array, so a card may report several entry modes at once.
        /// </summary>
        public string[] EntryMode { get; set; }
        
        public string CardCountryCode { get; set; }
    }

    /// <summary>
    /// Wraps one of five envelope kinds plus a ContentType string. Each kind is an independent
    /// nullable reference, so nothing stops several from being set; matching ContentType to the
    /// filled kind is left to the caller.
    /// </summary>
    public class ContentInformation {
        public AuthenticatedData AuthenticatedData { get; set; }

        public DigestedData DigestedData { get; set; }
        
        public EnvelopedData EnvelopedData { get; set; }
        
        public NamedKeyEncryptedData NamedKeyEncryptedData { get; set; }
        
        public SignedData SignedData { get; set; }
        
        public string ContentType { get; set; }
    }

    /// <summary>
    /// MAC and every other byte[] member hold a reference: assigning an array shares it with the
    /// caller, so later changes to either side show in both.
    /// </summary>
    public class AuthenticatedData {
        public KEK[] KEK { get; set; }

        public KeyTransport[] KeyTransport { get; set; }
        
        public AlgorithmIdentifier MACAlgorithm { get; set; }
        
        public EncapsulatedContent EncapsulatedContent { get; set; }
        
        public string Version { get; set; }
        
        public byte[] MAC { get; set; }
    }

    /// <summary>
    /// Key-encryption entry identified through KEKIdentifier; EncryptedKey is raw bytes that are
    /// never inspected here.
    /// </summary>
    public class KEK {
        public KEKIdentifier KEKIdentifier { get; set; }

        public AlgorithmIdentifier KeyEncryptionAlgorithm { get; set; }
        
        public string Version { get; set; }
        
        public byte[] EncryptedKey { get; set; }
    }

    /// <summary>
    /// DerivationIdentifier is a byte array kept as a reference, like the other binary fields in
    /// this file.
    /// </summary>
    public class KEKIdentifier {
        public string KeyIdentifier { get; set; }

        public string KeyVersion { get; set; }
        
        public byte[] DerivationIdentifier { get; set; }

    }

    /// <summary>
    /// Same layout as KEK except that the recipient is named through RecipientIdentifier instead of
    /// a KEKIdentifier.
    /// </summary>
    public class KeyTransport {
        public RecipientIdentifier RecipientIdentifier { get; set; }

        public AlgorithmIdentifier KeyEncryptionAlgorithm { get; set; }
        
        public string Version { get; set; }
        
        public byte[] EncryptedKey { get; set; }
    }

    public class RecipientIdentifier {
        public IssuerAndSerialNumber IssuerAndSerialNumber { get; set; }

    }

    /// <summary>
    /// Issuer is an ordered array of name parts; SerialNumber is nullable, so it can be absent.
    /// </summary>
    public class IssuerAndSerialNumber {
        public RelativeDistinguishedName[] Issuer { get; set; }

        public int? SerialNumber { get; set; }
    }

    public class RelativeDistinguishedName {
        public string Attribute { get; set; }

        public string AttributeValue { get; set; }
    }

    /// <summary>
    /// Algorithm is a free string; Parameter is optional and holds just an initialisation vector.
    /// </summary>
    public class AlgorithmIdentifier {
        public Parameter Parameter { get; set; }

        public string Algorithm { get; set; }
    }

    public class Parameter {
        public byte[] InitialisationVector { get; set; }
    }

    public class EncapsulatedContent {
        public byte[] Content { get; set; }

        public string ContentType { get; set; }
    }

    /// <summary>
    /// VersionSpecified pairs with the string Version, which can already be null by itself.
    /// </summary>
    public class DigestedData {
        public AlgorithmIdentifier DigestAlgorithm { get; set; }

        public EncapsulatedContent EncapsulatedContent { get; set; }
        
        public byte[] Digest { get; set; }
        
        public string Version { get; set; }
        
        public bool? VersionSpecified { get; set; }
    }

    /// <summary>
    /// Carries recipient key entries in KEK and KeyTransport arrays next to the EncryptedContent
    /// they unlock.
    /// </summary>
    public class EnvelopedData {
        public KEK[] KEK { get; set; }

        public KeyTransport[] KeyTransport { get; set; }
        
        public EncryptedContent EncryptedContent { get; set; }
        
        public string Version { get; set; }
    }

    public class EncryptedContent {
        public AlgorithmIdentifier ContentEncryptionAlgorithm { get; set; }

        public byte[] EncryptedData { get; set; }
        
        public string ContentType { get; set; }
    }

    /// <summary>
    /// Names its key by KeyName instead of listing key entries as EnvelopedData does.
    /// </summary>
    public class NamedKeyEncryptedData {
        public string KeyName { get; set; }

        public EncryptedContent EncryptedContent { get; set; }
        
        public string Version { get; set; }
    }

    /// <summary>
    /// Certificate is a jagged array: one inner byte[] per certificate, and each inner array may
    /// differ in length.
    /// </summary>
    public class SignedData {
        public AlgorithmIdentifier[] DigestAlgorithm { get; set; }

        public EncapsulatedContent EncapsulatedContent { get; set; }
        
        public byte[][] Certificate { get; set; }
        
        public Signer[] Signer { get; set; }
        
        public string Version { get; set; }
    }

    public class Signer {
        public SignerIdentifier SignerIdentifier { get; set; }

        public AlgorithmIdentifier DigestAlgorithm { get; set; }
        
        public AlgorithmIdentifier SignatureAlgorithm { get; set; }
        
        public byte[] Signature { get; set; }
        
        public string Version { get; set; }
    }

    /// <summary>
    /// Same single-member shape as RecipientIdentifier, both wrapping IssuerAndSerialNumber.
    /// </summary>
    public class SignerIdentifier {
        public IssuerAndSerialNumber IssuerAndSerialNumber { get; set; }
    }

    /// <summary>
    /// PAN, CardSeqNumb and ExpiryDate are plain strings with no format check, and TrackData is an
    /// array of track entries.
    /// </summary>
    public class SensitiveCardData {
        public TrackData[] TrackData { get; set; }

        public string PAN { get; set; }
        
        public string CardSeqNumb { get; set; }
        
        public string ExpiryDate { get; set; }
    }

    /// <summary>
    /// TrackNumb is nullable, so a track entry can exist without a number.
    /// </summary>
    public class TrackData {
        public int? TrackNumb { get; set; }

        public string TrackFormat { get; set; }
        
        public string TrackValue { get; set; }
    }

    public class AllowedProduct {
        public string ProductLabel { get; set; }

        public string AdditionalProductInfo { get; set; }
        
        public string ProductCode { get; set; }
        
        public string EanUpc { get; set; }
    }

    /// <summary>
    /// ExpiryDateTime is a non-nullable DateTime, so when unassigned it holds DateTime.MinValue;
    /// ExpiryDateTimeSpecified is the only place an absent expiry can be expressed.
    /// </summary>
    public class PaymentToken {
        public string TokenRequestedType { get; set; }

        public string TokenValue { get; set; }
        
        public DateTime ExpiryDateTime { get; set; }
        
        public bool? ExpiryDateTimeSpecified { get; set; }
    }

    /// <summary>
    /// StartDate is non-nullable with no Specified partner, so it always holds a value,
    /// DateTime.MinValue if never set; EndDate has EndDateSpecified. ForecastedAmount and
    /// CurrentAmount are separate decimal? values that nothing here compares.
    /// </summary>
    public class CustomerOrder {
        public string AdditionalInformation { get; set; }

        public string CustomerOrderID { get; set; }
        
        public bool? OpenOrderState { get; set; }
        
        public DateTime StartDate { get; set; }
        
        public DateTime EndDate { get; set; }
        
        public bool? EndDateSpecified { get; set; }
        
        public decimal? ForecastedAmount { get; set; }
        
        public decimal? CurrentAmount { get; set; }
        
        public string Currency { get; set; }
        
        public string AccessedBy { get; set; }
    }

    /// <summary>
    /// Holds one TrackData rather than the array used in SensitiveCardData.
    /// </summary>
    public class CheckData {
        public string BankID { get; set; }

        public string AccountNumber { get; set; }
        
        public string CheckNumber { get; set; }
        
        public TrackData TrackData { get; set; }
        
        public string CheckCardNumber { get; set; }
        
        public string TypeCode { get; set; }
        
        public string Country { get; set; }

    }

    /// <summary>
    /// Carries the MSISDN in up to three forms: masked text, SensitiveMobileData in clear fields,
    /// and a ContentInformation envelope. Nothing keeps them consistent.
    /// </summary>
    public class MobileData {
        public string MobileCountryCode { get; set; }

        public Geolocation Geolocation { get; set; }
        
        public ContentInformation ProtectedMobileData { get; set; }
        
        public SensitiveMobileData SensitiveMobileData { get; set; }
        
        public string MobileNetworkCode { get; set; }
        
        public string MaskedMSISDN { get; set; }
    }

    /// <summary>
    /// Offers two independent coordinate systems; both, one or neither may be set.
    /// </summary>
    public class Geolocation {
        public GeographicCoordinates GeographicCoordinates { get; set; }

        public UTMCoordinates UTMCoordinates { get; set; }
    }

    /// <summary>
    /// Coordinates are strings, so any numeric parsing happens outside this class.
    /// </summary>
    public class GeographicCoordinates {
        public string Latitude { get; set; }

        public string Longitude { get; set; }
    }

    public class UTMCoordinates {
        public string UTMZone { get; set; }

        public string UTMEastward { get; set; }
        
        public string UTMNorthward { get; set; }
    }

    public class SensitiveMobileData {
        public string MSISDN { get; set; }

        public string IMSI { get; set; }
        
        public string IMEI { get; set; }
    }

    /// <summary>
    /// All fields are strings except EntryMode, which is an array allowing several modes.
    /// </summary>
    public class StoredValueAccountID {
        public string StoredValueAccountType { get; set; }

        public string StoredValueProvider { get; set; }
        
        public string OwnerName { get; set; }
        
        public string ExpiryDate { get; set; }
        
        public string[] EntryMode { get; set; }
        
        public string IdentificationType { get; set; }
        
        public string StoredValueID { get; set; }
    }

    /// <summary>
    /// CurrentBalance and CurrentBalanceSpecified form a value-flag pair like those in AmountsReq.
    /// </summary>
    public class LoyaltyResult {
        public LoyaltyAccount LoyaltyAccount { get; set; }

        public LoyaltyAmount LoyaltyAmount { get; set; }
        
        public LoyaltyAcquirerData LoyaltyAcquirerData { get; set; }
        
        public Rebates Rebates { get; set; }
        
        public decimal? CurrentBalance { get; set; }
        
        public bool? CurrentBalanceSpecified { get; set; }
    }

    public class LoyaltyAccount {
        public LoyaltyAccountID LoyaltyAccountID { get; set; }
        
        public string LoyaltyBrand { get; set; }
    }

    /// <summary>
    /// Value holds the account identifier as text; IdentificationSupportSpecified pairs with
    /// IdentificationSupport.
    /// </summary>
    public class LoyaltyAccountID {
        public string[] EntryMode { get; set; }

        public string IdentificationType { get; set; }
        
        public string IdentificationSupport { get; set; }
        
        public bool? IdentificationSupportSpecified { get; set; }
        
        public string Value { get; set; }
    }

    /// <summary>
    /// LoyaltyUnit and Currency are both strings beside a decimal? Value; this class does not say
    /// which one applies.
    /// </summary>
    public class LoyaltyAmount {
        public string LoyaltyUnit { get; set; }

        public string Currency { get; set; }
        
        public decimal? Value { get; set; }
    }

    public class LoyaltyAcquirerData {
        public string ApprovalCode { get; set; }

        public TransactionIdentification LoyaltyTransactionID { get; set; }
        
        public string LoyaltyAcquirerID { get; set; }
        
        public string HostReconciliationID { get; set; }
    }

    /// <summary>
    /// TotalRebate is not computed from SaleItemRebate: rebates of 1.00 and 2.00 leave TotalRebate
    /// null unless 3.00 is assigned.
    /// </summary>
    public class Rebates {
        public decimal? TotalRebate { get; set; }

        public bool? TotalRebateSpecified { get; set; }
        
        public String RebateLabel { get; set; }
        
        public SaleItemRebate[] SaleItemRebate { get; set; }
    }

    /// <summary>
    /// Mirrors SaleItem's identifying fields but drops UnitPrice and adds RebateLabel and
    /// ItemAmountSpecified.
    /// </summary>
    public class SaleItemRebate {
        public string UnitOfMeasure { get; set; }

        public bool? UnitOfMeasureSpecified { get; set; }

        public decimal? Quantity { get; set; }
        
        public bool? QuantitySpecified { get; set; }
        
        public string RebateLabel { get; set; }
        
        public int? ItemID { get; set; }
        
        public string ProductCode { get; set; }
        
        public string EanUpc { get; set; }
        
        public decimal? ItemAmount { get; set; }
        
        public bool? ItemAmountSpecified { get; set; }
    }

    /// <summary>
    /// One receipt document; IntegratedPrintFlag and RequiredSignatureFlag are bool?, so unset
    /// differs from false.
    /// </summary>
    public class PaymentReceipt {
        public OutputContent OutputContent { get; set; }

        public string DocumentQualifier { get; set; }
        
        public bool? IntegratedPrintFlag { get; set; }
        
        public bool? RequiredSignatureFlag { get; set; }
    }

    /// <summary>
    /// OutputXHTML is raw bytes while OutputText is structured lines; both can be present at once.
    /// </summary>
    public class OutputContent {
        public PredefinedContent PredefinedContent { get; set; }

        public OutputText[] OutputText { get; set; }
        
        public byte[] OutputXHTML { get; set; }
        
        public OutputBarcode OutputBarcode { get; set; }
        
        public string OutputFormat { get; set; }
    }

    public class PredefinedContent {
        public string ReferenceID { get; set; }

        public string Language { get; set; }
    }

    /// <summary>
    /// Many styling values are strings with bool? Specified partners, while CharacterSet,
    /// StartColumn and StartRow are int? with no partner.
    /// </summary>
    public class OutputText {
        public int? CharacterSet { get; set; }

        public bool? EndOfLineFlag { get; set; }

        public bool? AlignmentSpecified { get; set; }

        public string Alignment { get; set; }

        public bool? CharacterStyleSpecified { get; set; }

        public string CharacterStyle { get; set; }

        public bool? CharacterHeightSpecified { get; set; }

        public string Text { get; set; }

        public string CharacterHeight { get; set; }

        public string CharacterWidth { get; set; }

        public bool? ColorSpecified { get; set; }

        public string Color { get; set; }

        public int? StartColumn { get; set; }

        public int? StartRow { get; set; }

        public string Font { get; set; }

        public bool? CharacterWidthSpecified { get; set; }
    }

    public class OutputBarcode {
        public string BarcodeType { get; set; }

        public string BarcodeValue { get; set; }
    }
    
    /// <summary>
    /// AuthorizedAmount has no Specified partner, unlike the other amounts here, so null is its
    /// only way to be absent.
    /// </summary>
    public class AmountsResp {
        public string Currency { get; set; }

        public decimal? AuthorizedAmount { get; set; }
        
        public decimal? TotalRebatesAmount { get; set; }
        
        public bool? TotalRebatesAmountSpecified { get; set; }
        
        public decimal? TotalFeesAmount { get; set; }
        
        public bool? TotalFeesAmountSpecified { get; set; }
        
        public decimal? CashBackAmount { get; set; }
        
        public bool? CashBackAmountSpecified { get; set; }
        
        public decimal? TipAmount { get; set; }
        
        public bool? TipAmountSpecified { get; set; }
    }

    /// <summary>
    /// Plan description with several value-flag pairs; TotalNbOfPayments and Period are nullable
    /// ints and FirstPaymentDate is a string.
    /// </summary>
    public class Instalment {
        public string InstalmentType { get; set; }

        public int? SequenceNumber { get; set; }
        
        public string PlanID { get; set; }
        
        public int? Period { get; set; }
        
        public string PeriodUnit { get; set; }
        
        public bool? PeriodUnitSpecified { get; set; }
        
        public string FirstPaymentDate { get; set; }
        
        public int? TotalNbOfPayments { get; set; }
        
        public decimal? CumulativeAmount { get; set; }
        
        public bool? CumulativeAmountSpecified { get; set; }
        
        public decimal? FirstAmount { get; set; }
        
        public bool? FirstAmountSpecified { get; set; }
        
        public decimal? Charges { get; set; }
        
        public bool? ChargesSpecified { get; set; }
    }

    /// <summary>
    /// Rate, Commission and Markup are stored, not applied: with 100 at Rate 1.1, ConvertedAmount
    /// stays unset unless the caller assigns 110 itself.
    /// </summary>
    public class CurrencyConversion {
        public ConvertedAmount ConvertedAmount { get; set; }

        public decimal? Commission { get; set; }
        
        public bool? CommissionSpecified { get; set; }
        
        public string Declaration { get; set; }
        
        public bool? CustomerApprovedFlag { get; set; }
        
        public decimal? Rate { get; set; }
        
        public bool? RateSpecified { get; set; }
        
        public decimal? Markup { get; set; }
        
        public bool? MarkupSpecified { get; set; }
    }

    public class ConvertedAmount {
        public string Currency { get; set; }

        public decimal? Value { get; set; }
    }

    /// <summary>
    /// Signature as a drawing area and an ordered array of points.
    /// </summary>
    public class CapturedSignature {
        public AreaSize AreaSize { get; set; }

        public SignaturePoint[] SignaturePoint { get; set; }
    }

    /// <summary>
    /// AreaSize and SignaturePoint keep X and Y as strings, so a receiver must parse them to do
    /// arithmetic.
    /// </summary>
    public class AreaSize {
        public string X { get; set; }

        public string Y { get; set; }
    }

    public class SignaturePoint {
        public string X { get; set; }
        
        public string Y { get; set; }
    }

    /// <summary>
    /// Acquirer-side identifiers for the payment, with the transaction reference in the shared
    /// TransactionIdentification type.
    /// </summary>
    public class PaymentAcquirerData {
        public TransactionIdentification AcquirerTransactionID { get; set; }

        public string ApprovalCode { get; set; }
        
        public string AcquirerID { get; set; }
        
        public string MerchantID { get; set; }
        
        public string AcquirerPOIID { get; set; }
    }

    /// <summary>
    /// Envelope for an incoming terminal message with body slots for payment, reversal and
    /// transaction-status answers; as with SaleToPOIRequest, nothing limits how many are filled.
    /// </summary>
    public class SaleToPOIResponse {
        public MessageHeader MessageHeader { get; set; }

        public PaymentResponse PaymentResponse { get; set; }
        
        public ReversalResponse ReversalResponse { get; set; }
        
        public TransactionStatusResponse TransactionStatusResponse { get; set; }
    }

    /// <summary>
    /// RepeatedMessageResponse holds a copy of an earlier message, while Response reports the
    /// status lookup itself.
    /// </summary>
    public class TransactionStatusResponse {
        public RepeatedMessageResponse RepeatedMessageResponse { get; set; }

        public Response Response { get; set; }
    }

    public class RepeatedMessageResponse {
        public MessageHeader MessageHeader { get; set; }

        public RepeatedResponseMessageBody RepeatedResponseMessageBody { get; set; }
    }

    /// <summary>
    /// Wraps a PaymentResponse, so the repeated answer has the same shape as a direct one.
    /// </summary>
    public class RepeatedResponseMessageBody {
        public PaymentResponse PaymentResponse { get; set; }
        
    }

    /// <summary>
    /// ReversedAmount pairs with ReversedAmountSpecified; CustomerOrderID is a plain string here.
    /// </summary>
    public class ReversalResponse {
        public Response Response { get; set; }

        public POIData POIData { get; set; }
        
        public OriginalPOITransaction OriginalPOITransaction { get; set; }
        
        public PaymentReceipt[] PaymentReceipt { get; set; }
        
        public decimal? ReversedAmount { get; set; }
        
        public bool? ReversedAmountSpecified { get; set; }
        
        public string CustomerOrderID { get; set; }
    }

    /// <summary>
    /// Result and ErrorCondition are strings; ErrorConditionSpecified is a separate bool? not
    /// derived from them.
    /// </summary>
    public class Response {
        public string AdditionalResponse { get; set; }

        public string Result { get; set; }
        
        public string ErrorCondition { get; set; }
        
        public bool? ErrorConditionSpecified { get; set; }
    }

    /// <summary>
    /// Answer to PaymentRequest; SaleData reuses the request type, and receipts, loyalty results
    /// and customer orders arrive as nullable arrays.
    /// </summary>
    public class PaymentResponse {
        public Response Response { get; set; }

        public SaleData SaleData { get; set; }
        
        public POIData POIData { get; set; }
        
        public PaymentResult PaymentResult { get; set; }
        
        public LoyaltyResult[] LoyaltyResult { get; set; }
        
        public PaymentReceipt[] PaymentReceipt { get; set; }
        
        public CustomerOrder[] CustomerOrder { get; set; }
    }
}
