using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.KeyModule;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class InvoiceItemDTO : EntityDTO, IEquatable<InvoiceItemDTO>, IComparable<InvoiceItemDTO>, ICloneable
    {
        /// <summary>
        /// Die referenzierte Artikel
        /// </summary>
        public Guid? ArticleId { get; set; }
        public ArticleDTO? Article { get; set; }

        /// <summary>
        /// Name des erfassten Artikels
        /// </summary>
        public string ArticleName { get; set; }

        /// <summary>
        /// Die referenziert Package
        /// </summary>
        public Guid? PackageId { get; set; }

        /// <summary>
        /// Name des erfassten Pakets
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// Menge des Artikels in der Rechnungsposition
        /// </summary>
        public double Quantity { get; set; } = 1;

        /// <summary>
        /// Preis des Artikels in der Rechnungsposition
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Steuersatz
        /// </summary>
        public decimal TaxPercent { get; set; }

        /// <summary>
        /// Datum der Posting
        /// </summary>
        public DateTime? ServiceDate { get; set; }

        /// <summary>
        /// Die referenziert Rechnung die erweiterte Daten enthält
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public Guid InvoiceId { get; set; }

        /// <summary>
        /// Die referenziert ReservationRoom in dem die Rechnungsposition entstand
        /// </summary>
        public Guid? ReservationRoomId { get; set; }
        public ReservationRoomDTO? ReservationRoom { get; set; }

        /// <summary>
        /// ArticleIntervalRhythm beschreibt auf welcher Nacht eine Rechnungsposition im Reservation-Planner angezeigt werden soll
        /// </summary>
        public IntervalRhythm ArticleIntervalRhythm { get; set; }

        public string InvoiceGroupName { get; set; }
        /// <summary>
        /// Quantity is a double, so the product goes through double arithmetic; e.g. Quantity 3 and
        /// Price 19.99 give the double product converted back to decimal.
        /// </summary>
        public decimal TotalPrice => (decimal)(Quantity * (double)Price);
        public string DiscountDetails { get; set; }
        public bool IsSelected { get; set; }
        public bool Deletable { get; set; }
        public RequestSource? RequestSource { get; set; }
        public Guid? CancelledInvoiceItemId { get; set; }

        /// <summary>
        /// Concatenation of the nullable ids, group name, service day and invoice id; a null id
        /// adds nothing, so items differing only in which id is null can produce the same string.
        /// </summary>
        public string ItemId => ArticleId.ToString() +
            PackageId.ToString() +
            ReservationRoomId.ToString() +
            InvoiceGroupName +
            ServiceDate?.Date.ToString() +
            InvoiceId.ToString();

        /// <summary>
        /// True for package items and for articles typed as Kurtaxe; Article must be loaded for the
        /// Kurtaxe case to be seen.
        /// </summary>
        public bool IsAutomaticallyDeterminedFromStaying => PackageId.HasValue || Article?.Type == ArticleType.Kurtaxe;

        /// <summary>
        /// Contains the package item date. This date can be assigned without the Time-of-day fraction. - Just for hours of the day.
        /// </summary>
        public DateOnly? PackageItemDate { get; set; }

        public bool ReservationDefault { get; set; }

        public string AccountingNumber {  get; set; }

        public DateTime? DeletionDate { get; set; }

        /// <summary>
        /// Status follows DeletionDate alone: any set date means Deleted.
        /// </summary>
        public InvoiceItemStatus Status => DeletionDate.HasValue ? InvoiceItemStatus.Deleted : InvoiceItemStatus.Active;

        /// <summary>
        /// Type follows PackageId alone: with a package id the item is a package item, otherwise an
        /// additional item.
        /// </summary>
        public InvoiceItemType Type => PackageId.HasValue ? InvoiceItemType.PackageItem : InvoiceItemType.AdditionalItem;

        public bool IsLogis { get; set; } = false;

        public FastBookingInterval? FastBookingInterval {  get; set; }

        public Guid? AutomaticItemBookingRuleId {  get; set; }

        public bool Equals(InvoiceItemDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            // Unsaved items with an empty Id compare by their content; saved items compare by Id.
            if (Id == Guid.Empty && other.Id == Guid.Empty)
            {
                return ArticleName == other.ArticleName && PackageName == other.PackageName &&
                    Price == other.Price && Quantity.Equals(other.Quantity) && ItemId == other.ItemId;
            }

            return Id.Equals(other.Id);
        }

        /// <summary>
        /// Validates whether the item id are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool EqualItemId(InvoiceItemDTO other)
        {
            return ItemId.Equals(other.ItemId);
        }

        /// <summary>
        /// Validate whether the article id are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool EqualArticleId(InvoiceItemDTO other)
        {
            return ArticleId.Equals(other.ArticleId);
        }

        /// <summary>
        /// Validate whether the amounts are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool EqualAmount(InvoiceItemDTO other)
        {
            return Price.Equals(other.Price);
        }

        /// <summary>
        /// With an empty Id the hash falls back to name, price and quantity, so an item's hash
        /// changes once it receives an Id; avoid keeping it in a hash set across that change.
        /// </summary>
        public override int GetHashCode()
        {
            if (Id == Guid.Empty)
            {
                return HashCode.Combine(ArticleName, PackageName, Price, Quantity);
            }

            return Id.GetHashCode();
        }

        public int CompareTo(InvoiceItemDTO? other)
        {
            // Throws when other is null, since other.Id is read without a check.
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Shallow copy: Article and ReservationRoom stay shared with the source.
            return MemberwiseClone();
        }

        /// <summary>
        /// Both "Discount" and "Extra Charge" groups count as discount articles.
        /// </summary>
        public bool IsDiscountArticle() => InvoiceGroupName == "Discount" || InvoiceGroupName == "Extra Charge";

        public bool IsExtraChargeArticle() => InvoiceGroupName == "Extra Charge";

        /// <summary>
        /// The second test adds nothing, as extra charges are already discount articles.
        /// </summary>
        public bool CanDiscountBeApplied() => !IsDiscountArticle() && !IsExtraChargeArticle();
    }
}
