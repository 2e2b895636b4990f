/*
 * Declares builders that turn articles, packages or daily prices into invoice items for a stay
 * between an arrival date and a departure date, with guests split into an adult count and child
 * levels. Every builder returns a nullable list, so null is a possible result separate from an
 * empty list. Every builder also takes a nullable hotel id. Two overloads of the daily-price
 * builder differ only in where the prices come from: DailyPricesV2DTO records or LogisPricePerDay
 * values.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.Enums.PricingSystem;

namespace DORLELIO.Shared.Core.Modules.Accounting.Interfaces;
public interface IInvoiceItemsUnit
{
    /// <summary>
    /// Beyond what the package-only builder needs, this overload takes a tourist tax article and a
    /// market code. The roomCategory parameter is optional and defaults to null.
    /// </summary>
    List<InvoiceItemDTO>? CreateInvoiceItemsForPackageAndDateRangeFromDailyPrice(
        IEnumerable<DailyPricesV2DTO> dailyPrices,
        List<ArticleDTO> allArticles,
        DateOnly arrivalDate,
        DateOnly departureDate,
        int adultGuestCount,
        List<ReservationRoomChildLevelDTO> childguests,
        ArticleDTO logisArticle,
        ArticleDTO touristTaxArticle,
        MarketCodeDTO marketCodeDTO,
        PackageDTO availablePackage,
        Guid? hotelId,
        RoomCategoryDTO? roomCategory = null);

    /// <summary>
    /// Unlike the daily-price overloads, this one takes no tourist tax article, market code or room
    /// category. The logis article and the package carry the pricing inputs.
    /// </summary>
    List<InvoiceItemDTO>? CreateInvoiceItemsForPackageAndDateRange(
        List<ArticleDTO> allArticles,
        DateOnly arrivalDay,
        DateOnly departureDay,
        int adultGuests,
        List<ReservationRoomChildLevelDTO> childGuests,
        ArticleDTO logisArticle,
        PackageDTO availablePackage, Guid? hotelId);

    /// <summary>
    /// This builder takes a single article and an integer adult count, while
    /// CreateInvoiceItemsForArticleAndDateRange takes a double. The reservationRoomId and packageId
    /// parameters are both nullable.
    /// </summary>
    List<InvoiceItemDTO>? CreateInvoiceItemsForFastBookingArticleAndDateRange(
        ArticleDTO article,
        DateOnly arrivalDay,
        DateOnly departureDay,
        int adults,
        List<ReservationRoomChildLevelDTO> childGuests,
        Guid? reservationRoomId,
        Guid? packageId,
        Guid? hotelId);


    /// <summary>
    /// Because adultsOrQuantity is a double, the argument can hold a non-integer value, for example
    /// 2.5. The adjustedPrice, serviceDates and adjustedInterval parameters are optional and
    /// default to null. Callers that pass none of them use only the article and the date range.
    /// </summary>
    List<InvoiceItemDTO>? CreateInvoiceItemsForArticleAndDateRange(
        ArticleDTO article, 
        DateOnly arrivalDay, 
        DateOnly departureDay, 
        double adultsOrQuantity, 
        List<ReservationRoomChildLevelDTO> childGuests,
        Guid? reservationRoomId,
        Guid? packageId,
        Guid? hotelId, 
        decimal? adjustedPrice = default, 
        List<DateOnly>? serviceDates = null,
        IntervalRhythm? adjustedInterval = default);

    /// <summary>
    /// The return type is non-nullable, unlike the builders. A range with no bookable day is
    /// therefore expressed as an empty list rather than null.
    /// </summary>
    List<DateOnly> GetAllValidBookableDaysInDateRange(ArticleDTO article, DateOnly arrivalDay, DateOnly departureDay);

    /// <summary>
    /// This overload takes the same parameters as the first one, except that the price source is a
    /// sequence of LogisPricePerDay values. Callers holding per-day logis prices rather than
    /// DailyPricesV2DTO records use this one.
    /// </summary>
    List<InvoiceItemDTO>? CreateInvoiceItemsForPackageAndDateRangeFromDailyPrice(
        IEnumerable<LogisPricePerDay> dailyLogis,
        List<ArticleDTO> allArticles,
        DateOnly arrivalDate,
        DateOnly departureDate,
        int adultGuestCount,
        List<ReservationRoomChildLevelDTO> childguests,
        ArticleDTO logisArticle,
        ArticleDTO touristTaxArticle,
        MarketCodeDTO marketCode,
        PackageDTO availablePackage,
        Guid? hotelId,
        RoomCategoryDTO? roomCategory = null);
}
