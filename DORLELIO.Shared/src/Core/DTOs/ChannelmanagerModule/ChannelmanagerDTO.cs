/*
 * Holds one channel manager connection: the target system, the external hotel and object
 * identifiers, switches for what is sent or imported, fallback and pricing references with their
 * loaded DTOs, and the sub-entity lists. The Check methods and GetMappingTypeForRates are pure
 * lookups on the system value passed in. None of them reads the System property or any Send flag,
 * so callers supply the system themselves and decide how each answer gates the matching flag.
 * Equality and hashing use only Id, while sorting uses ExternalHotelId, so records with the same
 * Id but different hotel ids are equal yet still sort apart.
 */
using DORLELIO.Shared.Core.DTOs.Base; using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods; using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts; using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles; using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels; using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes; using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories; using DORLELIO.Shared.Core.DTOs.MasterDataModule.SourceCodes; using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages; using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates; using DORLELIO.Shared.Core.Enums.ChannelmanagerModule; using DORLELIO.Shared.Core.Interfaces; using DORLELIO.Shared.Core.Services.Validation; using System; using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;

public class ChannelmanagerDTO : EntityDTO, IEquatable<ChannelmanagerDTO>, IComparable<ChannelmanagerDTO>, IId
{
    /// <summary>
    /// Starts six of the seven sub-entity lists as empty lists so callers can add to them at once
    /// without a null check.
    /// </summary>
    public ChannelmanagerDTO()
    {
        ChannelmanagerMappings = new List<ChannelmanagerMappingDTO>();
        ChannelmanagerAvailabilities = new List<ChannelmanagerAvailabilityDTO>();
        ChannelmanagerPriceSurcharges = new List<ChannelmanagerPriceSurchargeDTO>();
        ChannelmanagerTimeAndAvailabilityModifications = new List<ChannelmanagerTimeAndAvailabilityModificationDTO>();
        ChannelmanagerTimeAndPriceSurchargeModifications =
            new List<ChannelmanagerTimeAndPriceSurchargeModificationDTO>();
        // ChannelmanagerHrsMealTypes is not created here, so it stays null until something assigns
        // it; code that reads it must allow for null.
        ChannelmanagerChildLevelBedTypes = new List<ChannelmanagerChildLevelBedTypeDTO>();
    }

    /// <summary>
    /// Stored per record, but no method in this class reads it; every lookup below takes the system
    /// as an argument, so passing a value other than System gives answers for that other system.
    /// </summary>
    public ChannelmanagerSystems System { get; set; }
    /// <summary>
    /// These two members carry the attribute without an ErrorMessage, so whatever message the
    /// attribute produces by default applies; the other marked members set their own text.
    /// </summary>
    [ChannelmanagerValidation]
    public string ExternalHotelId { get; set; }
    [ChannelmanagerValidation]
    public string ExternalObjectId { get; set; }
    public bool Active { get; set; }
    public bool SendAvailabilities { get; set; }
    public bool SendPrices { get; set; }
    public bool SendPricesChildren { get; set; }
    public bool SendMinimumLengthOfStay { get; set; }
    public bool SendMaximumLengthOfStay { get; set; }
    public bool SendClosedArrivalDays { get; set; }
    public bool SendClosedDepartureDays { get; set; }
    public bool SendClosedForBooking { get; set; }
    public bool SendPreBookingLimit { get; set; }
    public bool ImportReservations { get; set; }
    /// <summary>
    /// Unlike MarketCodeId below, SourceCodeId carries no validation attribute.
    /// </summary>
    public Guid? SourceCodeId { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public Guid? MarketCodeId { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public Guid? FallbackCategoryId { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public Guid? FallbackRateId { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public Guid? FallbackPackageId { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public Guid? FallbackArticleId { get; set; }

    public HotelType HotelType { get; set; }
    public PriceType PriceType { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public string GpsLatitude { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public string GpsLongitude { get; set; }

    public int? AvailabilityHrsRate { get; set; }
    public int? AvailabilityTradeshowRate { get; set; }
    public int? AvailabilityHotDealRate { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public string AuthenticationClient { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public string AuthenticationUser { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public string AuthenticationPassword { get; set; }

    public bool PriceSurchargeValidForAllRates { get; set; }
    public bool IsPromoter { get; set; }

    [ChannelmanagerValidation(ErrorMessage = "Value is required")]
    public Guid? InvoiceContactId { get; set; }

    /// <summary>
    /// Each Guid? id here has a matching DTO property further down (InvoiceContactId with
    /// InvoiceContact, and so on); both are plain auto-properties, so setting one never updates the
    /// other and they can disagree.
    /// </summary>
    public Guid? ChildPriceLevelId { get; set; }
    public Guid? InfantPriceLevelId { get; set; }
    public Guid? PaymentMethodId { get; set; }
    public ContactDTO InvoiceContact { get; set; }
    public ChildLevelDTO ChildPriceLevel { get; set; }
    public ChildLevelDTO InfantPriceLevel { get; set; }
    public SourceCodeDTO SourceCode { get; set; }
    public MarketCodeDTO MarketCode { get; set; }
    public RoomCategoryDTO FallbackCategory { get; set; }
    public RateTemplateDTO FallbackRate { get; set; }
    public PackageDTO FallbackPackage { get; set; }
    public ArticleDTO FallbackArticle { get; set; }
    public PaymentMethodDTO PaymentMethod { get; set; }

    #region Sub entities

    public List<ChannelmanagerMappingDTO> ChannelmanagerMappings { get; set; }
    public List<ChannelmanagerAvailabilityDTO> ChannelmanagerAvailabilities { get; set; }
    public List<ChannelmanagerPriceSurchargeDTO> ChannelmanagerPriceSurcharges { get; set; }

    public List<ChannelmanagerTimeAndAvailabilityModificationDTO>
        ChannelmanagerTimeAndAvailabilityModifications { get; set; }

    public List<ChannelmanagerTimeAndPriceSurchargeModificationDTO>
        ChannelmanagerTimeAndPriceSurchargeModifications { get; set; }

    public List<ChannelmanagerHrsMealTypeDTO> ChannelmanagerHrsMealTypes { get; set; }
    public List<ChannelmanagerChildLevelBedTypeDTO> ChannelmanagerChildLevelBedTypes { get; set; }

    #endregion

    /// <summary>
    /// Maps a system to the kind of key its rate mappings use by grouping systems in a switch; for
    /// example, Feratel returns CategoryRate and Kurzurlaub returns Package. The result depends
    /// only on the argument.
    /// </summary>
    public MappingType GetMappingTypeForRates(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Check24:
                return MappingType.PackageRate;
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Lux:
                return MappingType.CategoryPackageRate;
            case ChannelmanagerSystems.Feratel:
                return MappingType.CategoryRate;
            case ChannelmanagerSystems.HrsDestination:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Hrs:
                return MappingType.Rate;
            case ChannelmanagerSystems.Kurzmalweg:
                return MappingType.Category;
            case ChannelmanagerSystems.Kurzurlaub:
                return MappingType.Package;
            // Any system not listed, Tomas among them, falls through to PackageRate, the same
            // answer as the first group, so adding a new enum value silently gets PackageRate
            // unless a case is added.
            default:
                return MappingType.PackageRate;
        }
    }

    /// <summary>
    /// Returns true only for the fourteen systems listed; Tomas, Kurzmalweg and Kurzurlaub, for
    /// example, get false even though GetMappingTypeForRates still returns a mapping type for them.
    /// </summary>
    public bool CheckMappingRatesAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Hrs:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.HrsDestination:
            case ChannelmanagerSystems.Lux:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Written as a chain of comparisons rather than a switch; true for exactly five systems, and
    /// every other value, including Booking, gives false.
    /// </summary>
    public bool CheckMappingPackagesAvailable(ChannelmanagerSystems system)
    {
        return system == ChannelmanagerSystems.Feratel ||
               system == ChannelmanagerSystems.Hrs ||
               system == ChannelmanagerSystems.Kurzmalweg ||
               system == ChannelmanagerSystems.Kurzurlaub ||
               system == ChannelmanagerSystems.Tomas;
    }

    /// <summary>
    /// True for the ten listed systems and false for all others, so for example Expedia and Google
    /// get false here.
    /// </summary>
    public bool CheckMappingArticlesAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.HrsDestination:
            case ChannelmanagerSystems.Kurzurlaub:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// True for the ten listed systems; Siteminder and Hrs, for example, fall to the default and
    /// get false.
    /// </summary>
    public bool CheckMappingChildLevelsAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Kurzurlaub:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Google is absent from this list, so it gets false for availabilities while the
    /// length-of-stay and closure checks below return true for it.
    /// </summary>
    public bool CheckSendAvailabilityAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Hrs:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Kurzmalweg:
            case ChannelmanagerSystems.Kurzurlaub:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.HrsDestination:
            case ChannelmanagerSystems.Lux:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Neither Google nor Kurzmalweg is listed, so both get false for prices, while Kurzurlaub,
    /// listed here, gets true.
    /// </summary>
    public bool CheckSendPricesAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.Hrs:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.HrsDestination:
            case ChannelmanagerSystems.Lux:
            case ChannelmanagerSystems.Kurzurlaub:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Only five systems return true; Booking and Expedia, which allow prices in
    /// CheckSendPricesAvailable, get false for child prices.
    /// </summary>
    public bool CheckSendChildPricesAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Hotelnetsolutions:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Minimum length of stay is allowed for thirteen systems; the maximum check below lists the
    /// same ones except Hrs and Tomas.
    /// </summary>
    public bool CheckSendMinLosAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Hrs:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Differs from CheckSendMinLosAvailable only by leaving out Hrs and Tomas, so for Hrs the
    /// minimum returns true and the maximum false.
    /// </summary>
    public bool CheckSendMaxLosAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Lists the same fourteen systems as CheckSendNoBookingAvailable, so the two always agree; a
    /// change to one list does not carry over to the other.
    /// </summary>
    public bool CheckSendCtaAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Hrs:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Kurzmalweg:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Closed-departure support is the closed-arrival list without Hrs and Kurzmalweg, which
    /// therefore get true there but false here.
    /// </summary>
    public bool CheckSendCtdAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Same case list as CheckSendCtaAvailable; Lux, Kurzurlaub and HrsDestination, for example,
    /// get false.
    /// </summary>
    public bool CheckSendNoBookingAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.Dirs21:
            case ChannelmanagerSystems.Expedia:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Hrs:
            case ChannelmanagerSystems.Kognitiv:
            case ChannelmanagerSystems.Siteminder:
            case ChannelmanagerSystems.Vioma:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Tomas:
            case ChannelmanagerSystems.Kurzmalweg:
            case ChannelmanagerSystems.Hotelnetsolutions:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Only Booking, HotelSpider, Google, Feratel and Check24 return true; every other system,
    /// including Dirs21, gets false.
    /// </summary>
    public bool CheckSendPreBookingLimitAvailable(ChannelmanagerSystems system)
    {
        switch (system)
        {
            case ChannelmanagerSystems.Booking:
            case ChannelmanagerSystems.HotelSpider:
            case ChannelmanagerSystems.Google:
            case ChannelmanagerSystems.Feratel:
            case ChannelmanagerSystems.Check24:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Compares only Id, which this class does not declare itself; two records with the same Id
    /// count as equal even when every other field differs, and a null argument gives false.
    /// </summary>
    public bool Equals(ChannelmanagerDTO other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    /// <summary>
    /// Hashes only Id so that records equal under Equals always land in the same hash bucket;
    /// changing Id after a record is placed in a set or dictionary key makes it unreachable there.
    /// </summary>
    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// The as cast turns any object that is not a ChannelmanagerDTO into null, so comparing with
    /// another type returns false instead of throwing.
    /// </summary>
    public override bool Equals(object obj) {  return Equals(obj as ChannelmanagerDTO);  }

    /// <summary>
    /// Orders by ExternalHotelId alone and ignores Id. The argument must not be null: when this
    /// record has a hotel id, the code reads other.ExternalHotelId directly.
    /// </summary>
    public int CompareTo(ChannelmanagerDTO other)
    {
        // Both null and the empty string count as having no hotel id, so the two are treated alike
        // for ordering.
        if (!string.IsNullOrEmpty(ExternalHotelId))
        {
            // string.CompareTo uses culture-sensitive comparison, so the order can depend on the
            // current culture. When the other hotel id is null or empty the result is positive,
            // which keeps records without an id ahead of this one; for example "B100" against
            // "A200" gives a positive value.
            return ExternalHotelId.CompareTo(other.ExternalHotelId);
        }

        // A record without ExternalHotelId reports itself as smaller than one that has it and
        // equal to another record without one, so such entries gather at the front when sorted.
        return string.IsNullOrEmpty(other.ExternalHotelId) ? 0 : -1;
    }
}
