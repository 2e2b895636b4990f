/*
 * Holds the booking, guest, pricing and invoice data for one room of a reservation, and derives
 * guest lists, cancellation amounts and modification objects from it. The guest methods order
 * ReservationRoomContacts by Rank. The cancellation methods filter ActiveInvoiceItems by the
 * booked Package and the RateTemplate's product groups, and the price methods sum what those
 * filters return. The CreateModificationObject methods build an invoice item set for moved,
 * shortened, extended or re-priced stays and wrap it, with the room's current settings, in a
 * successful ReservationRoomModification result. Equality, hashing and ordering depend only on Id,
 * and SetStatus raises StatusChanged after the new status is stored.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using Mapster;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    /// <summary>
    /// Room-level reservation data. Its status is read and written through GetCurrentStatus and
    /// SetStatus, so subscribers to StatusChanged are notified when the status changes that way.
    /// </summary>
    public class ReservationRoomDTO : EntityDTO, IEquatable<ReservationRoomDTO>, IComparable<ReservationRoomDTO>, IId, ICloneable, IStatefull<ReservationRoomStatus>
    {
        public Guid? ReservationId { get; set; }
        public ReservationRoomStatus ReservationRoomStatus { get; set; }

        public Guid? RoomId { get; set; }
        public RoomDTO Room { get; set; }
        public Guid? RoomCategoryId { get; set; }
        public RoomCategoryDTO RoomCategory { get; set; }
        public Guid? PackageId { get; set; }
        public PackageDTO Package { get; set; }
        public Guid? RateTemplateId { get; set; }
        public RateTemplateDTO RateTemplate { get; set; }
        public int Adults { get; set; }
        public int Children { get; set; }
        /// <summary>
        /// Computed on every read and never stored, so it always matches the current Adults and
        /// Children values, for example 2 adults and 1 child give 3.
        /// </summary>
        public int Guests => this.Adults + this.Children;
        public DateOnly ArrivalDate { get; set; }
        public DateOnly DepartureDate { get; set; }
        public DateOnly PlannedArrivalDate { get; set; }
        public DateOnly PlannedDepartureDate { get; set; }
        public TimeSpan? PlannedGuestArrivalTime { get; set; }
        public TimeSpan? PlannedGuestDepartureTime { get; set; }
        public DateTime? ActualCheckin { get; set; }
        public DateTime? ActualCheckout { get; set; }
        public DateTime? BookingDate { get; set; }
        public decimal Price { get; set; }
        public string Theme { get; set; }
        public RoomCleaningRhythm? CleaningRhythm { get; set; }
        public RoomCleaningRhythm? LinenChangeRhythm { get; set; }
        public DateOnly? OptionalBookingDate { get; set; }
        public bool NotChangeable { get; set; }
        public int Rank { get; set; }
        public DateTime ReservationDate { get; set; }
        public DateTime ModificationDate { get; set; }
        public DateOnly? ModificationDateOnly { get; set; }
        public string ExternalRoomIndex { get; set; }
        public DateTime? ExternalBookingDate { get; set; }
        public DateTime? ExternalBookingModificationDate { get; set; }
        public DateTime? ExternalBookingCancelationDate { get; set; }
        public string AddressInfoText { get; set; }
        public string WaitingListInfoText { get; set; }
        public string CancellationReason { get; set; }
        public FileDTO RegistrationFormFile { get; set; }
        public RegistrationFormDTO RegistrationFormDTO { get; set; }
        public List<ReservationRoomChildLevelDTO> ReservationRoomChildLevels { get; set; }
        public List<ContactDTO> ReservationRoomContacts { get; set; }
        public List<FileDTO> Files { get; set; }
        public List<ReservationRoomInfoDTO> ReservationRoomInfos { get; set; }
        public List<ReservationRoomKeyDTO> ReservationRoomKeys { get; set; }
        public Guid? ParentReservationRoomId { get; set; }
        public bool IsNew { get; set; }
        public string SignatureBase64 { get; set; }
        public decimal? CancellationFee { get; set; }
        public DateTime? CancellationDateUtc { get; set; }
        /// <summary>
        /// Raised only by SetStatus. Assigning ReservationRoomStatus directly does not raise it.
        /// </summary>
        public event EventHandler<ReservationRoomStatus> StatusChanged;

        /// <summary>
        /// Yields an empty sequence rather than null when InvoiceItems is null. The filter is lazy,
        /// so it reflects the list's contents at the time it is enumerated.
        /// </summary>
        public IEnumerable<InvoiceItemDTO> AdditionalItems 
            => this.InvoiceItems?.Where(x => x.Type == InvoiceItemType.AdditionalItem) ?? Enumerable.Empty<InvoiceItemDTO>();
        public ContactDTO GetMainGuest()
        {
            // The main guest is the contact with the lowest Rank. On equal ranks, OrderBy is
            // stable, so the earlier contact in the list wins. The result is null when the list is
            // null or empty.
            return this.ReservationRoomContacts?.OrderBy(x => x.Rank).FirstOrDefault();
        }

        public List<ContactDTO> GetCompanionGuest()
        {
            // Companions are identified by Id, so any contact with the same Id as the main guest
            // is excluded, even a duplicate entry. The method returns an empty list, never null.
            ContactDTO mainGuest = this.GetMainGuest();
            if (mainGuest == null)
            {
                // if there is no main guest, then there are no companions
                return new List<ContactDTO>();
            }
            else
            {
                // if there is a main guest, then all other guests are companions
                return this.ReservationRoomContacts?.Where(x => x.Id != mainGuest.Id).ToList() ?? new List<ContactDTO>();
            }
        }

        public Guid RequestId { get; set; }
        public string PackageName { get; set; }
        public string CategoryName { get; set; }
        public string CategoryShortName { get; set; }
        public string RateName { get; set; }
        /// <summary>
        /// Passed unchanged into every ReservationRoomModification, together with Price.
        /// </summary>
        public decimal PricePerDay { get; set; }
        public string RoomNumber { get; set; }
        public string CancellationPolicyName { get; set; }

        public List<InvoiceItemDTO> InvoiceItems { get; set; }
        public List<PaymentAmountDTO> PaymentAmounts { get; set; }
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Builds a new list on each access that holds only the items whose Status is Active.
        /// Changes to the returned list do not affect InvoiceItems.
        /// </summary>
        public List<InvoiceItemDTO> ActiveInvoiceItems => InvoiceItems.Where(x => x.Status == InvoiceItemStatus.Active).ToList();

        /// <summary>
        /// New rooms default to the internal source unless an import sets another one.
        /// </summary>
        public RequestSource ExternalBookingSource { get; set; } = RequestSource.DORLELIO;

        /// <summary>
        /// These collections start empty so callers can add to them straight away.
        /// ReservationRoomKeys and PaymentAmounts stay null until they are assigned.
        /// </summary>
        public ReservationRoomDTO()
        {
            this.ReservationRoomChildLevels = new List<ReservationRoomChildLevelDTO>();
            this.ReservationRoomContacts = new List<ContactDTO>();
            this.Files = new List<FileDTO>();
            this.ReservationRoomInfos = new List<ReservationRoomInfoDTO>();
            this.InvoiceItems = new List<InvoiceItemDTO>();
        }

        /// <summary>
        /// Package and RateTemplate must be set, because both are dereferenced here. An item counts
        /// if its PackageId equals Package.Id. An item with no PackageId counts if the rate has
        /// product groups and its article's ProductGroupId is among them, which requires Article
        /// and ProductGroupId to be set on it. Example with package P and rate groups {G1}: an item
        /// with package P counts, an item with no package and group G1 counts, an item with no
        /// package and group G2 does not, and an item with package Q does not.
        /// </summary>
        public List<InvoiceItemDTO> GetRelevantItemsForCancellation()
        {
            // Stornorelevant sind: 
            // - Alle Artikel, die im InvoiceItem als Package gekennzeichnet sind
            // - Alle Artikel, die von der im Rate angegebenen Produktgruppe stammen, wenn im InvoiceItem nichts als Package gekennzeichnet wurde
            return this.ActiveInvoiceItems.Where(x => 
                    x.PackageId == this.Package.Id
                    // if the invoice item is not a package, then the product group of the articles on the invoice item must be the same as in the rate
                    || (x.PackageId == null && this.RateTemplate.ProductGroups != null && this.RateTemplate.ProductGroups.Any())
                        && this.RateTemplate.ProductGroups.Select(c => c.Id).Contains(x.Article.ProductGroupId.Value)
                ).ToList();
        }

        /// <summary>
        /// Same selection rules as the overload without a parameter, applied only to active items
        /// whose InvoiceId matches the given invoice.
        /// </summary>
        public List<InvoiceItemDTO> GetRelevantItemsForCancellation(Guid invoiceId)
        {
            // Stornorelevant sind: 
            // - Alle Artikel, die im InvoiceItem als Package gekennzeichnet sind
            // - Alle Artikel, die von der im Rate angegebenen Produktgruppe stammen, wenn im InvoiceItem nichts als Package gekennzeichnet wurde
            return this.ActiveInvoiceItems.Where(x => x.InvoiceId == invoiceId)
                .Where(x => 
                    x.PackageId == null && this.RateTemplate.ProductGroups != null && this.RateTemplate.ProductGroups.Any() 
                    && this.RateTemplate.ProductGroups.Select(c => c.Id).Contains(x.Article.ProductGroupId.Value)
                    || x.PackageId == Package.Id
                ).ToList();
        }

        /// <summary>
        /// Returns 0 when no item qualifies, because Sum of an empty sequence is zero.
        /// </summary>
        public decimal GetReferenceCancellationPrice()
        {
            return GetRelevantItemsForCancellation().Sum(x => x.TotalPrice);
        }

        /// <summary>
        /// Sums TotalPrice over the qualifying items of one invoice only.
        /// </summary>
        public decimal GetReferenceCancellationPrice(Guid invoiceId)
        {
            return GetRelevantItemsForCancellation(invoiceId).Sum(x => x.TotalPrice);
        }

        /// <summary>
        /// A zero fee yields null, so callers must handle a missing item. Any nonzero fee,
        /// including a negative one, produces a single item with quantity 1, dated with local
        /// DateTime.Now. ArticleId is null when there is no RateTemplate.
        /// </summary>
        public InvoiceItemDTO CreateCancellationFeeInvoiceItem(decimal fee)
        {
            if (fee == 0m)
            {
                return null;
            }
            return new InvoiceItemDTO
            {
                ServiceDate = DateTime.Now,
                ArticleId = this.RateTemplate?.BookedCancellationArticleId,
                Quantity = 1,
                Price = fee,
                InvoiceGroupName = "Stornierung",
                ReservationRoomId = this.Id
            };
        }

        /// <summary>
        /// Compares the old and new night counts to pick one of three paths. Equal counts shift
        /// every item's dates. A shorter stay drops items outside the new stay, unless
        /// keepInvoiceItemsOnShortening is true, in which case the set stays unchanged. A longer
        /// stay replaces the automatically determined items with those returned by the callback.
        /// The callback is awaited only on the longer-stay path.
        /// </summary>
        public async Task<DORLELIOResult<ReservationRoomModification>> CreateModificationObjectForAdjustedStaying(
            DateOnly newArrival, DateOnly newDeparture, Guid? roomId, Guid roomCategoryId, 
            bool keepInvoiceItemsOnShortening,
            Func<Task<List<InvoiceItemDTO>>> methodToUseWhenExtendend)
        {
            // Works on a Mapster-mapped list instead of InvoiceItems itself, and the moved-stay
            // path changes item dates on that list.
            List<InvoiceItemDTO> newInvoiceItemSet 
                = this.InvoiceItems.Adapt<List<InvoiceItemDTO>>();
            // Die Artikel wurden geliefert, dann wird geprüft, welche Artikel verändert bzw. entfernt werden müssen, weil sich das Datum unter ihnen verändert hat
            if (this.DepartureDate.DayNumber - this.ArrivalDate.DayNumber 
                == newDeparture.DayNumber - newArrival.DayNumber)
            {
                // wenn beide Zeiträume die gleiche Nächteanzahl aufweisen,
                // dann müssen einfach die Daten aller Artikel um die gleiche Anzahl Tage verschoben werden
                int movedDays = newArrival.DayNumber - ArrivalDate.DayNumber;
                // Example: a stay from the 10th to the 13th (3 nights) moved to the 15th to the
                // 18th gives movedDays = 5, so every ServiceDate and PackageItemDate moves forward
                // 5 days.
                newInvoiceItemSet = GetInvoiceItemsForMovedStay(newInvoiceItemSet, movedDays);
            }
            else
            {
                if (!keepInvoiceItemsOnShortening)
                {
                    // Verkürzung des Zeitraumes
                    if (this.DepartureDate.DayNumber - this.ArrivalDate.DayNumber 
                        > newDeparture.DayNumber - newArrival.DayNumber)
                    {
                        // neuen Verrechnungszeitraum bestimmen
                        IEnumerable<DateOnly> packageItemDates = DateTimeHelper.EachDay(newArrival, newDeparture.AddDays(-1));

                        // startenddatumsspezifische  Items bestimmen, die auf jeden Fall gelöscht werden müssen
                        var invoiceItemsToDelete = new List<InvoiceItemDTO>();
                        // packageItemDates covers each night from newArrival to the day before
                        // newDeparture. Example for a new stay from the 10th to the 12th, which
                        // gives nights 10 and 11: an item dated the 10th with rhythm Abreisetag is
                        // removed, an item dated the 12th with rhythm Anreisetag is removed, other
                        // items dated the 12th are kept, and items dated the 13th are removed.
                        foreach (var invoiceItem in newInvoiceItemSet)
                        {
                            if (invoiceItem.PackageItemDate == newArrival && invoiceItem.ArticleIntervalRhythm == IntervalRhythm.Abreisetag)
                            {
                                invoiceItemsToDelete.Add(invoiceItem);
                                continue;
                            }
                            if (invoiceItem.PackageItemDate == newDeparture && invoiceItem.ArticleIntervalRhythm == IntervalRhythm.Anreisetag)
                            {
                                invoiceItemsToDelete.Add(invoiceItem);
                                continue;
                            }
                            // An item with no PackageItemDate fails both comparisons, so it is
                            // also marked for deletion here.
                            if (invoiceItem.PackageItemDate != newDeparture && !packageItemDates.Any(x => x == invoiceItem.PackageItemDate))
                            {
                                // darüber hinaus müssen die Artikel gelöscht werden, deren Package-Datum außerhalb des neuen Aufenthalts liegt
                                invoiceItemsToDelete.Add(invoiceItem);
                            }
                        }
                        // Items are matched through EqualItemId, not by reference, when they are
                        // removed from the working set.
                        newInvoiceItemSet.RemoveAll(x => invoiceItemsToDelete.Any(y => y.EqualItemId(x)));
                    }
                }

                // Verlängerung des Zeitraumes
                if (this.DepartureDate.DayNumber - this.ArrivalDate.DayNumber 
                    < newDeparture.DayNumber - newArrival.DayNumber)
                {
                    // entferne alle Artikel, die von der Ratentemplate stammen bzw. vom ReservationService in diese Methode gereicht wurden
                    newInvoiceItemSet.RemoveAll(x => x.IsAutomaticallyDeterminedFromStaying);

                    // ersetze die entfernten Artikel durch die von der ReservationRoom gelieferten neuen Artikel
                    var newInvItems = await methodToUseWhenExtendend();
                    // Items not flagged IsAutomaticallyDeterminedFromStaying, such as manually
                    // added ones, survive an extension. The callback must return a list, because
                    // List.AddRange throws on null.
                    newInvoiceItemSet.AddRange(newInvItems);
                }
            }

            // PackageId and RateTemplateId must have values, or .Value throws. RoomId and
            // RoomCategoryId come from the parameters. Child levels are cloned one by one, so the
            // modification does not share those objects with this room.
            var res = new ReservationRoomModification
            {
                NewItemSet = newInvoiceItemSet,
                NewArrivalDate = newArrival,
                DepartureDate = newDeparture,
                RoomId = roomId,
                RoomCategoryId = roomCategoryId,
                PackageId = this.PackageId.Value,
                RateTemplateId = this.RateTemplateId.Value,
                Adults = this.Adults,
                Children = this.Children,
                Price = this.Price,
                PricePerDay = this.PricePerDay,
                ReservationRoomChildLevels = this.ReservationRoomChildLevels?.Select(x => (ReservationRoomChildLevelDTO)x.Clone()).ToList()
            };
            return DORLELIOResult.Success(res);
        }

        /// <summary>
        /// Changes the given items in place and returns the same list. Every item needs a
        /// ServiceDate, because .Value throws on null. A null PackageItemDate stays null.
        /// </summary>
        private List<InvoiceItemDTO> GetInvoiceItemsForMovedStay(List<InvoiceItemDTO> newInvoiceItemSet, int movedDays)
        {
            foreach (var item in newInvoiceItemSet)
            {
                item.ServiceDate = item.ServiceDate!.Value.AddDays(movedDays);
                item.PackageItemDate = item.PackageItemDate?.AddDays(movedDays);
            }
            return newInvoiceItemSet;
        }

        /// <summary>
        /// Applies the same deletion rules as the shortening branch in
        /// CreateModificationObjectForAdjustedStaying. It returns the list it was given, with the
        /// items outside the new stay removed.
        /// </summary>
        private List<InvoiceItemDTO> GetInvoiceItemsForShortenedStay(List<InvoiceItemDTO> newInvoiceItemSet, DateOnly newArrival, DateOnly newDeparture)
        {
            // neuen Verrechnungszeitraum bestimmen
            IEnumerable<DateOnly> packageItemDates = DateTimeHelper.EachDay(newArrival, newDeparture.AddDays(-1));

            // startenddatumsspezifische  Items bestimmen, die auf jeden Fall gelöscht werden müssen
            var invoiceItemsToDelete = new List<InvoiceItemDTO>();
            foreach (var invoiceItem in newInvoiceItemSet)
            {
                if (invoiceItem.PackageItemDate == newArrival && invoiceItem.ArticleIntervalRhythm == IntervalRhythm.Abreisetag)
                {
                    invoiceItemsToDelete.Add(invoiceItem);
                    continue;
                }
                if (invoiceItem.PackageItemDate == newDeparture && invoiceItem.ArticleIntervalRhythm == IntervalRhythm.Anreisetag)
                {
                    invoiceItemsToDelete.Add(invoiceItem);
                    continue;
                }
                if (invoiceItem.PackageItemDate != newDeparture && !packageItemDates.Any(x => x == invoiceItem.PackageItemDate))
                {
                    // darüber hinaus müssen die Artikel gelöscht werden, deren Package-Datum außerhalb des neuen Aufenthalts liegt
                    invoiceItemsToDelete.Add(invoiceItem);
                }
            }
            newInvoiceItemSet.RemoveAll(x => invoiceItemsToDelete.Any(y => y.EqualItemId(x)));
            return newInvoiceItemSet;
        }

        /// <summary>
        /// The callback is awaited only after the automatically determined items have been removed,
        /// and its result is appended to the same list, which is then returned.
        /// </summary>
        private async Task<List<InvoiceItemDTO>> GetInvoiceItemsForExtendedStay(List<InvoiceItemDTO> newInvoiceItemSet, Func<Task<List<InvoiceItemDTO>>> methodToUseWhenExtendend)
        {
            // entferne alle Artikel, die von der Ratentemplate stammen bzw. vom ReservationService in diese Methode gereicht wurden
            newInvoiceItemSet.RemoveAll(x => x.IsAutomaticallyDeterminedFromStaying);

            // ersetze die entfernten Artikel durch die von der ReservationRoom gelieferten neuen Artikel
            var newInvItems = await methodToUseWhenExtendend();
            newInvoiceItemSet.AddRange(newInvItems);
            return newInvoiceItemSet;
        }
        

        /// <summary>
        /// The callback is always awaited first. Its items then replace every automatically
        /// determined item in a mapped copy of InvoiceItems. Arrival and departure stay as they
        /// are, and RoomCategoryId, PackageId and RateTemplateId must have values.
        /// </summary>
        public async Task<DORLELIOResult<ReservationRoomModification>> CreateModificationObjectForDefinedMarketCode(MarketCodeDTO oldMarketCode, MarketCodeDTO newMarketCode, Func<Task<List<InvoiceItemDTO>>> createPackageInvoiceItemMethod)
        {
            List<InvoiceItemDTO> newInvoiceItemSet 
                = this.InvoiceItems.Adapt<List<InvoiceItemDTO>>();

            // in diesem Modifikationsfall muss ein Ergebnis von der übergebenen Methode produziert werden
            var newInvItems = await createPackageInvoiceItemMethod();
            newInvoiceItemSet.RemoveAll(x => x.IsAutomaticallyDeterminedFromStaying);
            newInvoiceItemSet.AddRange(newInvItems);

            var res = new ReservationRoomModification
            {
                NewItemSet = newInvoiceItemSet,
                NewArrivalDate = ArrivalDate,
                DepartureDate = DepartureDate,
                RoomCategoryId = this.RoomCategoryId.Value,
                PackageId = this.PackageId.Value,
                RateTemplateId = this.RateTemplateId.Value,
                Adults = this.Adults,
                Children = this.Children,
                Price = this.Price,
                PricePerDay = this.PricePerDay,
                ReservationRoomChildLevels = this.ReservationRoomChildLevels?.Select(x => (ReservationRoomChildLevelDTO)x.Clone()).ToList()
            };
            return DORLELIOResult.Success(res);
        }

        /// <summary>
        /// Uses the caller's list as the new item set as it is, without copying or filtering it.
        /// The method completes synchronously.
        /// </summary>
        public async Task<DORLELIOResult<ReservationRoomModification>> CreateModificationObjectForChangedItems(List<InvoiceItemDTO> newItemSet)
        {
            await Task.CompletedTask;
            var res = new ReservationRoomModification
            {
                NewItemSet = newItemSet,
                NewArrivalDate = ArrivalDate,
                DepartureDate = DepartureDate,
                RoomCategoryId = this.RoomCategoryId.Value,
                PackageId = this.PackageId.Value,
                RateTemplateId = this.RateTemplateId.Value,
                Adults = this.Adults,
                Children = this.Children,
                Price = this.Price,
                PricePerDay = this.PricePerDay,
                RoomId = this.RoomId,
                ReservationRoomChildLevels = this.ReservationRoomChildLevels?.Select(x => (ReservationRoomChildLevelDTO)x.Clone()).ToList()
            };
            return DORLELIOResult.Success(res);
        }

        /// <summary>
        /// Two instances with the same Id are equal even if every other property differs.
        /// </summary>
        public bool Equals(ReservationRoomDTO other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ReservationRoomDTO);
        }

        /// <summary>
        /// Hashes only Id, which keeps hashing consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Orders by Guid Id, not by Rank or dates. The other instance is dereferenced directly, so
        /// it must not be null.
        /// </summary>
        public int CompareTo(ReservationRoomDTO other)
        {
            return this.Id.CompareTo(other.Id);
        }

        /// <summary>
        /// A shallow copy: the clone shares its lists, referenced DTOs and current StatusChanged
        /// subscribers with the original.
        /// </summary>
        public object Clone() => this.MemberwiseClone();

        /// <summary>
        /// The dash is added only when RoomNumber has text. The guest part comes from the contact
        /// with the lowest Rank.
        /// </summary>
        public override string ToString()
        {
            // RoomNumber - LastName, FirstName (LastName, FirstName of main guest)
            return StringExtensions.Join(" ", new object[] { RoomNumber, string.IsNullOrEmpty(RoomNumber) ? "" : "-",
                GetMainGuest()?.GetStringForInvoiceRoomReservation() });
        }

        /// <summary>
        /// Adds the main guest's full name and company and the category short name, looking up the
        /// main guest once for each of the two guest values.
        /// </summary>
        public string ToLongString()
        {
            // RoomNumber - full name and company of main guest, category short name
            return StringExtensions.Join(" ", new object[] { RoomNumber, string.IsNullOrEmpty(RoomNumber) ? "" : "-",
                GetMainGuest()?.GetFullName(), GetMainGuest()?.Company, this.CategoryShortName });
        }

        public ReservationRoomStatus GetCurrentStatus()
        {
            return ReservationRoomStatus;
        }

        /// <summary>
        /// The status is stored before handlers run, so handlers that read GetCurrentStatus see the
        /// new value. The event fires even when the new status equals the old one.
        /// </summary>
        public void SetStatus(ReservationRoomStatus newStatus)
        {
            this.ReservationRoomStatus = newStatus;
            this.StatusChanged?.Invoke(this, newStatus);
        }
    }
}
