/*
 * Turns articles and packages into per-day invoice lines (InvoiceItemDTO) for a reservation room.
 * The single-article methods first ask GetAllValidBookableDaysInDateRange which days the article
 * may be booked on. For each such day they emit an adult or room line plus one line per child
 * group. The package methods walk the stay day by day, price a logis line from daily price tables
 * or a supplied per-day list, and add a tourist tax line when the market code asks for it. They
 * also add component lines for adults and children, filtered through ItemAvailable and
 * PackageItemAvailable. The logger is the only instance state, and methods with a try block log
 * exceptions and return what they built so far.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Modules.Accounting.Interfaces;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

namespace DORLELIO.Shared.Core.Modules.Accounting.Services;

public class InvoiceItemsUnit : IInvoiceItemsUnit
{
    private readonly ILogger<InvoiceItemsUnit> logger;

    public InvoiceItemsUnit(ILogger<InvoiceItemsUnit> logger)
	{
        this.logger = logger;
    }

    #region public methods

    /// <summary>
    /// Builds fast-booking lines for each bookable day. With PerPerson it adds one adult line only
    /// when adults &gt; 0, and one line per child group with Amount &gt; 0 whatever the adult
    /// count. With PerRoom it adds a single line with Quantity 1 at the room price. Any other
    /// FastBookingInterval yields no lines. Example: PerPerson, 2 adults, one group of 1 child and
    /// 3 bookable days give 6 lines.
    /// </summary>
    public List<InvoiceItemDTO> CreateInvoiceItemsForFastBookingArticleAndDateRange(ArticleDTO article, DateOnly arrivalDay, DateOnly departureDay, 
        int adults, List<ReservationRoomChildLevelDTO> childGuests, Guid? reservationRoomId, Guid? packageId, Guid? hotelId)
    {
        List<InvoiceItemDTO> invoiceItemDTOs = new();

        try
        {
            var bookableDays = GetAllValidBookableDaysInDateRange(article, arrivalDay, departureDay);

            foreach (var day in bookableDays)
            {
                // Takes the first tax validity period in list order whose ValidUntil is open or
                // later than the day, so the order of TaxRateValidityPeriods decides the rate when
                // several qualify. An article without TaxRate is taxed at zero.
                var taxRate = article.TaxRate?.TaxRateValidityPeriods.FirstOrDefault(x => !x.ValidUntil.HasValue || x.ValidUntil.Value > day).RateInPercent
                    ?? decimal.Zero;

                decimal articlePrice = decimal.Zero;
                if (article.FastBookingInterval == Enums.MasterDataModule.Articles.FastBookingInterval.PerPerson)
                {
                    if (adults > 0)
                    {
                        articlePrice = article.GetPriceForAdult(day).Price;
                        // ServiceDate carries the day at 12:00 while PackageItemDate keeps the
                        // bare date; every line this class builds uses the noon ServiceDate.
                        invoiceItemDTOs.Add(new InvoiceItemDTO
                        {
                            HotelId = hotelId ?? Guid.Empty,
                            PackageId = packageId,
                            ArticleId = article.Id,
                            ArticleName = article.Name,
                            InvoiceGroupName = article?.InvoiceGroup?.Name,
                            ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
                            Quantity = adults,
                            Price = articlePrice,
                            TaxPercent = taxRate,
                            PackageItemDate = day,
                            ReservationRoomId = reservationRoomId,
                            ReservationDefault = true,
                            ArticleIntervalRhythm = article.BookingOption,
                            FastBookingInterval = article.FastBookingInterval
                        });
                    }

                    // Child lines take the article's child price for their level via
                    // CreateInvoiceItemForChildGuest and reuse the day's tax rate computed above.
                    foreach (var childGuest in childGuests.Where(x => x.Amount > 0))
                    {
                        var child = CreateInvoiceItemForChildGuest(article, reservationRoomId, packageId, day, taxRate, childGuest, hotelId);
                        invoiceItemDTOs.Add(child);
                    }
                }
                else if(article.FastBookingInterval == Enums.MasterDataModule.Articles.FastBookingInterval.PerRoom)
                {                    
                    articlePrice = article.GetPriceForRoom(day).Price;
                    invoiceItemDTOs.Add(new InvoiceItemDTO
                    {
                        HotelId = hotelId ?? Guid.Empty,
                        PackageId = packageId,
                        ArticleId = article.Id,
                        ArticleName = article.Name,
                        InvoiceGroupName = article?.InvoiceGroup?.Name,
                        ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
                        Quantity = 1,
                        Price = articlePrice,
                        TaxPercent = taxRate,
                        PackageItemDate = day,
                        ReservationRoomId = reservationRoomId,
                        ReservationDefault = true,
                        ArticleIntervalRhythm = article.BookingOption,
                        FastBookingInterval = article.FastBookingInterval
                    });                    
                }                
            }
        }
        catch (Exception ex)
        {
            // The lines built before the failure are returned, so a caller can receive a partial
            // list with no exception raised.
            logger.LogError(ex, nameof(CreateInvoiceItemsForFastBookingArticleAndDateRange));
        }

        return invoiceItemDTOs;
    }     

    /// <summary>
    /// Builds one line per bookable day, limited to serviceDates when that list is given: a
    /// bookable day missing from it is skipped, and an empty list skips every day. adjustedPrice
    /// and adjustedInterval replace the article's price and booking option on the adult/quantity
    /// line only; child lines still use the article's child price for their level. The adult line
    /// is added even when adultsOrQuantity is zero, and FastBookingInterval is left unset.
    /// </summary>
    public List<InvoiceItemDTO> CreateInvoiceItemsForArticleAndDateRange(ArticleDTO article, DateOnly arrivalDate, DateOnly departureDate, double adultsOrQuantity, List<ReservationRoomChildLevelDTO> childGuests, Guid? reservationRoomId,
        Guid? packageId, Guid? hotelId, decimal? adjustedPrice = null, List<DateOnly>? serviceDates = null, IntervalRhythm? adjustedInterval = null)
    {
        var invoiceItemDTOs = new List<InvoiceItemDTO>();

        try
        {
            var bookableDays = GetAllValidBookableDaysInDateRange(article, arrivalDate, departureDate);

            bookableDays.ForEach(day =>
            {
                if (serviceDates is null || serviceDates.Contains(day))
                {
                    var taxRate = article.TaxRate?.TaxRateValidityPeriods.FirstOrDefault(x => !x.ValidUntil.HasValue || x.ValidUntil.Value > day).RateInPercent
                        ?? decimal.Zero;
                    invoiceItemDTOs.Add(new InvoiceItemDTO
                    {
                        HotelId = hotelId ?? Guid.Empty,
                        PackageId = packageId,
                        ArticleId = article.Id,
                        ArticleName = article.Name,
                        InvoiceGroupName = article.InvoiceGroup?.Name,
                        ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
                        Quantity = adultsOrQuantity,
                        Price = adjustedPrice ?? article.Price,
                        TaxPercent = taxRate,
                        PackageItemDate = day,
                        ReservationRoomId = reservationRoomId,
                        ReservationDefault = true,
                        ArticleIntervalRhythm = adjustedInterval ?? article.BookingOption,
                    });

                    foreach (var childGuest in childGuests.Where(x => x.Amount > 0))
                    {
                        var invoiceItem = CreateInvoiceItemForChildGuest(article, reservationRoomId, packageId, day, taxRate, childGuest, hotelId);
                        invoiceItemDTOs.Add(invoiceItem);
                    }
                }
            });
        }
        catch (Exception ex)
        {
            logger.LogError(ex, nameof(CreateInvoiceItemsForArticleAndDateRange));
        }

        return invoiceItemDTOs;
    }

    /// <summary>
    /// Prices a package from DailyPricesV2 tables. For a Fixed package, the value read for the
    /// arrival date is taken as the amount for the whole stay and spread over the nights. For a
    /// Flexible package, each day is priced from its own date. Unlike
    /// CreateInvoiceItemsForPackageAndDateRange, this adds a logis line and, when the market code
    /// applies tourist tax, a tourist tax line. There is no try block here, so exceptions not
    /// caught by the helpers reach the caller.
    /// </summary>
    public List<InvoiceItemDTO> CreateInvoiceItemsForPackageAndDateRangeFromDailyPrice(IEnumerable<DailyPricesV2DTO> dailyPrices, List<ArticleDTO> allArticles,
        DateOnly arrivalDate, DateOnly departureDate, int adultGuestCount, List<ReservationRoomChildLevelDTO> childguests, ArticleDTO logisArticle, ArticleDTO touristTaxArticle,
        MarketCodeDTO marketCode, PackageDTO availablePackage, Guid? hotelId, RoomCategoryDTO roomCategory = null)
    {
        var invoiceItemDTOs = new List<InvoiceItemDTO>();
        // month counts the days yielded so far, starting at 1 on the arrival day; with PerMonth it
        // selects which days receive lines.
        int month = 0;
        decimal fullAmount = 0;
        decimal centAmount = 0;
        decimal remainingLogisAmount = 0;

        if (availablePackage.PackageTimePeriod == PackageTimePeriod.Fixed)
        {
            fullAmount += GetTotalPricePerNightForAdults(adultGuestCount, dailyPrices, arrivalDate);
            fullAmount += GetTotalPricePerNightForChildren(childguests, dailyPrices, arrivalDate);
            // Number of nights, at least 1, so a same-day stay divides by 1 rather than zero.
            int nights = departureDate.DayNumber - arrivalDate.DayNumber > 0 ? departureDate.DayNumber - arrivalDate.DayNumber : 1;
            // Example: fullAmount 200 over 3 nights gives centAmount 66.67 (Math.Round with its
            // default to-even midpoint rule) and a remainder of 200 − 200.01 = −0.01. The arrival
            // day then carries 66.66 and the other days 66.67, so the nights add back to exactly
            // 200. The remainder can also be positive: 100 over 3 nights puts 33.34 on the arrival
            // day.
            centAmount = Math.Round(fullAmount / nights, 2);
            remainingLogisAmount = fullAmount - (centAmount * nights);
        }

        foreach (var day in DateTimeHelper.EachDay(arrivalDate, departureDate))
        {
            month++;
            InvoiceItemDTO logisInvoiceItem = null;
            InvoiceItemDTO touristTaxInvoiceItem = null;
            var packageChildLevelInvoiceItems = new List<InvoiceItemDTO>();

            // Component lines are built for every day but are only added below when the day passes
            // the PerMonth test.
            packageChildLevelInvoiceItems.AddRange(CreateInvoiceItemsForAdultPackageArticles(allArticles, availablePackage.PackageItems, arrivalDate, departureDate, day, adultGuestCount, hotelId, roomCategory));
            packageChildLevelInvoiceItems.AddRange(CreateInvoiceItemsForChildrenPackageArticles(allArticles, childguests, availablePackage, arrivalDate, departureDate, day, hotelId, roomCategory));

            // Without PerMonth every day gets lines. With PerMonth only the first day and days 31,
            // 62, 93 and so on of the walk do; for example, a 70-day walk bills days 1, 31 and 62.
            if (!availablePackage.PerMonth || month == 1 || month % 31 == 0)
            {
                decimal totalLogisPricePerNight = 0;
                if (availablePackage.PackageTimePeriod == PackageTimePeriod.Flexible)
                {
                    totalLogisPricePerNight += GetTotalPricePerNightForAdults(adultGuestCount, dailyPrices, day);
                    totalLogisPricePerNight += GetTotalPricePerNightForChildren(childguests, dailyPrices, day);
                }
                else if (availablePackage.PackageTimePeriod == PackageTimePeriod.Fixed)
                {
                    // Only the arrival day absorbs the rounding remainder; every other day gets
                    // centAmount.
                    totalLogisPricePerNight = day == arrivalDate ? centAmount + remainingLogisAmount : centAmount;
                }

                // The logis line follows the logis article's own booking option, room category
                // restrictions and weekday flags. If ItemAvailable refuses the day, it gets no
                // logis line but still gets tourist tax and component lines.
                if (ItemAvailable(logisArticle.BookingOption, logisArticle, arrivalDate, departureDate, day, roomCategory))
                {
                    logisInvoiceItem = CreateInvoiceItemLogisForPackage(logisArticle, availablePackage, day, totalLogisPricePerNight, hotelId);
                    invoiceItemDTOs.Add(logisInvoiceItem);
                }

                // Tourist tax is added once per billed day with Quantity 1, independent of the
                // guest count; a null marketCode means no tourist tax.
                if (marketCode != null && marketCode.ApplyTouristTax)
                {
                    touristTaxInvoiceItem = CreateInvoiceItemTouristTaxForPackage(touristTaxArticle, day, hotelId);
                    invoiceItemDTOs.Add(touristTaxInvoiceItem);
                }

                invoiceItemDTOs.AddRange(packageChildLevelInvoiceItems);
            }
        }

        return invoiceItemDTOs;
    }

    /// <summary>
    /// Uses the same day walk and PerMonth rule as the DailyPricesV2 overload. The logis price for
    /// each day comes straight from dailyLogis, with no Fixed/Flexible split and no remainder
    /// handling.
    /// </summary>
    public List<InvoiceItemDTO> CreateInvoiceItemsForPackageAndDateRangeFromDailyPrice(IEnumerable<LogisPricePerDay> dailyLogis, List<ArticleDTO> allArticles, 
        DateOnly arrivalDate, DateOnly departureDate, int adultGuestCount, List<ReservationRoomChildLevelDTO> childguests, ArticleDTO logisArticle, ArticleDTO touristTaxArticle, 
        MarketCodeDTO marketCode, PackageDTO availablePackage, Guid? hotelId, RoomCategoryDTO roomCategory = null)
    {
        var invoiceItemDTOs = new List<InvoiceItemDTO>();        
        int month = 0;

        foreach (var day in DateTimeHelper.EachDay(arrivalDate, departureDate))
        {
            month++;
            InvoiceItemDTO logisInvoiceItem = null;
            InvoiceItemDTO touristTaxInvoiceItem = null;
            var packageChildLevelInvoiceItems = new List<InvoiceItemDTO>();
            decimal logisPrice = decimal.Zero;

            // A day without an entry prices its logis line at zero. SingleOrDefault throws
            // InvalidOperationException if dailyLogis holds two entries for the same day, and with
            // no try block that exception reaches the caller.
            logisPrice = dailyLogis.SingleOrDefault(x => x.Day == day)?.Price ?? decimal.Zero;
                        
            packageChildLevelInvoiceItems.AddRange(CreateInvoiceItemsForAdultPackageArticles(allArticles, availablePackage.PackageItems, arrivalDate, departureDate, day, adultGuestCount, hotelId, roomCategory));
            packageChildLevelInvoiceItems.AddRange(CreateInvoiceItemsForChildrenPackageArticles(allArticles, childguests, availablePackage, arrivalDate, departureDate, day, hotelId, roomCategory));

            if (!availablePackage.PerMonth || month == 1 || month % 31 == 0)
            {
                if (ItemAvailable(logisArticle.BookingOption, logisArticle, arrivalDate, departureDate, day, roomCategory))
                {
                    logisInvoiceItem = CreateInvoiceItemLogisForPackage(logisArticle, availablePackage, day, logisPrice, hotelId);
                    invoiceItemDTOs.Add(logisInvoiceItem);
                }

                if (marketCode != null && marketCode.ApplyTouristTax)
                {
                    touristTaxInvoiceItem = CreateInvoiceItemTouristTaxForPackage(touristTaxArticle, day, hotelId);
                    invoiceItemDTOs.Add(touristTaxInvoiceItem);
                }

                invoiceItemDTOs.AddRange(packageChildLevelInvoiceItems);
            }
        }

        return invoiceItemDTOs;
    }

    /// <summary>
    /// Builds only the package component lines for adults and children, day by day. It adds no
    /// logis or tourist tax line and applies no PerMonth filter. No room category is passed, so
    /// category restrictions are not checked here.
    /// </summary>
    public List<InvoiceItemDTO> CreateInvoiceItemsForPackageAndDateRange(List<ArticleDTO> allArticles, 
        DateOnly arrivalDate, DateOnly departureDate, int adultGuestCount, List<ReservationRoomChildLevelDTO> childguests,
        ArticleDTO logisArticle, PackageDTO availablePackage, Guid? hotelId)
    {
        var invoiceItemDTOs = new List<InvoiceItemDTO>();

        try
        {
            foreach (var day in DateTimeHelper.EachDay(arrivalDate, departureDate))
            {
                var resultUnit = new List<InvoiceItemDTO>();
                resultUnit.AddRange(CreateInvoiceItemsForAdultPackageArticles(allArticles, availablePackage.PackageItems, arrivalDate, departureDate, day, adultGuestCount, hotelId));
                resultUnit.AddRange(CreateInvoiceItemsForChildrenPackageArticles(allArticles, childguests, availablePackage, arrivalDate, departureDate, day, hotelId));
                invoiceItemDTOs.AddRange(resultUnit);
            }
        }
        catch (Exception ex)
        {
            logger.LogError(ex, $"{nameof(CreateInvoiceItemsForPackageAndDateRange)}()");
        }

        return invoiceItemDTOs;
    }

    #endregion

    #region private methods

    /// <summary>
    /// Compares two dates by month and day only, by moving two into one's year before comparing. A
    /// 29 February in two is first pulled back to 28 February when the year gap is not a multiple
    /// of 4. Example: one 2025-03-01 and two 2024-02-29 give a gap of 1; two becomes 2024-02-28,
    /// then 2025-02-28, and the result is 1.
    /// </summary>
    private int CompareDateIgnoreYear(DateOnly one, DateOnly two)
    {
        int difference = one.Year - two.Year;
        if (two.Month == 2 && two.Day == 29 &&
            difference % 4 != 0)
        {
            two = two.AddDays(-1);
        }

        two = two.AddYears(difference);

        if (one < two)
            return -1;
        if (one == two)
            return 0;

        return 1;
    }

    /// <summary>
    /// Returns the days an article may be booked on during the stay. Validity periods are applied
    /// only when the article has limited validity and at least one period overlaps the stay by
    /// month and day; otherwise the days come from CreateBookableDaysInRow. With periods, a day
    /// qualifies when it lies in at least one period, no period containing it refuses its weekday,
    /// and the arrival/departure rule keeps it. On an exception, the days found so far are
    /// returned.
    /// </summary>
    public List<DateOnly> GetAllValidBookableDaysInDateRange(ArticleDTO article, DateOnly arrivalDay, DateOnly departureDay)
    {
        var validBookingDays = new List<DateOnly>();

        try
        {
            //has limiited validity and has validity periods
            if (article.HasLimitedValidity && article.ArticleValidityPeriods != null)
            {
                // Keeps periods whose start month-day is on or before the departure's and whose
                // end month-day is on or after the arrival's, ignoring years for all periods,
                // annual or not. Example: a period from 1 June to 30 September matches a stay from
                // 10 to 15 July of any year. The filter is a deferred query, so it is re-run by
                // Count() and by each foreach below.
                var queriedValidityPeriods = article.ArticleValidityPeriods.Where(x =>
                    CompareDateIgnoreYear(x.ValidFrom, departureDay) <= 0 && !(CompareDateIgnoreYear(x.ValidTo, arrivalDay) < 0));

                //has relevant validity periods - apply the validity periods for bookable days
                if (queriedValidityPeriods != null && queriedValidityPeriods.Count() > 0)
                {
                    // For a one-time article the day loop stops after the first qualifying day, so
                    // at most one day is returned, and it need not be the arrival day.
                    bool validForOtDay = article.BookingOption == IntervalRhythm.Einmalig;
                    bool hasOtDateForOt = false;

                    foreach (var day in DORLELIO.Shared.Core.Helpers.DateTimeHelper.EachDay(arrivalDay, departureDay))
                    {
                        bool isValidForDay = true;
                        bool isInAnyPeriod = false;
                        //schleife nach zeitperioden
                        foreach (var period in queriedValidityPeriods)
                        {
                            // The arrival/departure check does not depend on the period, so it
                            // rejects the day whichever period is being examined.
                            if (CheckForArrivalOrDeparture(day, arrivalDay, departureDay, article))
                            {
                                isValidForDay = false;
                                continue;
                            }

                            DateOnly validFrom = period.ValidFrom;
                            DateOnly validUntil = period.ValidTo;

                            // An annual period is moved into the day's year by the year gap from
                            // ValidFrom. ValidTo is shifted by the same gap, so the period keeps
                            // its span, and a 29 February bound falls back to 28 February when the
                            // gap is not a multiple of 4. Example: period 2020-12-20 to 2021-01-10
                            // and day 2024-12-25 give gap 4; the period becomes 2024-12-20 to
                            // 2025-01-10 and the day lies inside.
                            if (period.AnnualRepetition)
                            {
                                ///wenn jährlich gilt, jetztzeitpunkt in zeitraum einsetzen
                                ///damit logik des bestehenden vergleichs beibehalten werden kann

                                var yearsTemp = day.Year - validFrom.Year;
                                if (validFrom.Month == 2 && validFrom.Day == 29 &&
                                    yearsTemp % 4 != 0)
                                {
                                    validFrom = validFrom.AddDays(-1);
                                }

                                validFrom = validFrom.AddYears(yearsTemp);

                                if (validUntil.Month == 2 && validUntil.Day == 29 &&
                                    yearsTemp % 4 != 0)
                                {
                                    validUntil = validUntil.AddDays(-1);
                                }

                                validUntil = validUntil.AddYears(yearsTemp);

                            }

                            //ZEITPERIODE TEILWEISE ODER GANZ IM EINKLANG MIT YEAR
                            bool dayInPeriod = validFrom <= day && day <= validUntil;
                            // isInAnyPeriod stays true once any period contains the day. Without
                            // it, a day outside all periods would pass, since isValidForDay starts
                            // true.
                            isInAnyPeriod |= dayInPeriod;

                            // A weekday refusal from any period containing the day rejects the
                            // day, even if another period would allow it.
                            if (dayInPeriod
                               && !IsValidWeekDayForPeriod(period, day))
                            {
                                isValidForDay = false;
                                continue;
                            }

                            if (validBookingDays.Contains(day))
                            {
                                isValidForDay = false;
                                continue;
                            }
                        }

                        if (isValidForDay && isInAnyPeriod)
                        {
                            validBookingDays.Add(day);
                            if (validForOtDay)
                            {
                                hasOtDateForOt = true;
                                break;
                            }
                        }

                        if (validForOtDay && hasOtDateForOt)
                        {
                            break;
                        }
                    }
                    // Once periods were applied, the filtered list is returned even when empty, so
                    // the stay does not fall back to unrestricted days.
                    return validBookingDays;
                }
                //doesnt has validity periods - create days in a row without limitations
                else
                {
                    // This branch is also taken when periods exist but none overlaps the stay by
                    // month and day, so such an article becomes bookable on every day of the stay.
                    validBookingDays.AddRange(CreateBookableDaysInRow(article, arrivalDay, departureDay));
                }
            }
            //has no limitied validity - create days in a row without limitations
            else
            {
                validBookingDays.AddRange(CreateBookableDaysInRow(article, arrivalDay, departureDay));
            }
        }
        catch (Exception ex)
        {
            logger.LogError(ex, nameof(GetAllValidBookableDaysInDateRange));
        }

        return validBookingDays;
    }

    /// <summary>
    /// creates a list of bookable days for the stay; a one-time article only gets the arrival day
    /// </summary>
    private List<DateOnly> CreateBookableDaysInRow(ArticleDTO article, DateOnly arrivalDay, DateOnly departureDay)
    {
        List<DateOnly> bookingDays = new();

        // A one-time article is placed on the arrival day without the arrival/departure check.
        if (article.BookingOption == IntervalRhythm.Einmalig)
        {
            bookingDays.Add(arrivalDay);
            return bookingDays;
        }

        foreach (var day in DateTimeHelper.EachDay(arrivalDay, departureDay))
        {
            // For a same-day stay this check excludes nothing, so every yielded day is kept.
            if (CheckForArrivalOrDeparture(day, arrivalDay, departureDay, article))
            {
                continue;
            }

            bookingDays.Add(day);
        }
        return bookingDays;
    }

    /// <summary>
    /// Builds the line for one child group. Quantity is the group's Amount and the price is the
    /// article's child price for that child level and day. taxRate is passed in so it matches the
    /// other lines of the same day.
    /// </summary>
    private InvoiceItemDTO CreateInvoiceItemForChildGuest(ArticleDTO article, Guid? roomId, Guid? packageId, DateOnly day, decimal taxRate, ReservationRoomChildLevelDTO childsById, Guid? hotelId)
    {
        var childPrice = article.GetPriceForChild(day, childsById.ChildLevelId).Price;
        var invoiceItemDTO = new InvoiceItemDTO
        {
            HotelId = hotelId ?? Guid.Empty,
            PackageId = packageId,
            ArticleId = article.Id,
            ArticleName = article.Name,
            InvoiceGroupName = article?.InvoiceGroup?.Name,
            ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
            Quantity = childsById.Amount,
            TaxPercent = taxRate,
            PackageItemDate = day,
            ReservationRoomId = roomId,
            ReservationDefault = true,
            ArticleIntervalRhythm = article.BookingOption,
            Price = childPrice
        };
        return invoiceItemDTO;
    }

    /// <summary>
    /// Both rules are skipped when arrival and departure fall on the same day, so a same-day stay
    /// keeps arrival-day and departure-day articles; ItemAvailable excludes them in that case.
    /// </summary>
    private bool CheckForArrivalOrDeparture(DateOnly day, DateOnly arrivalDay, DateOnly departureDay, ArticleDTO article)
    {
        //arrival-day article on the departure day - return true
        if (article.BookingOption == IntervalRhythm.Anreisetag && arrivalDay != departureDay && day == departureDay)
        {
            return true;
        }

        //departure-day article on the arrival day - return true
        if (article.BookingOption == IntervalRhythm.Abreisetag && arrivalDay != departureDay && day == arrivalDay)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Maps the day's weekday to the period's matching AvailableMo to AvailableSu flag.
    /// </summary>
    private bool IsValidWeekDayForPeriod(ArticleValidityPeriodDTO articleValidityPeriod, DateOnly day)
    {
        bool isValid = false;

        switch (day.DayOfWeek)
        {
            case DayOfWeek.Monday:
                isValid = articleValidityPeriod.AvailableMo;
                break;

            case DayOfWeek.Tuesday:
                isValid = articleValidityPeriod.AvailableTu;
                break;

            case DayOfWeek.Wednesday:
                isValid = articleValidityPeriod.AvailableWe;
                break;

            case DayOfWeek.Thursday:
                isValid = articleValidityPeriod.AvailableTh;
                break;

            case DayOfWeek.Friday:
                isValid = articleValidityPeriod.AvailableFr;
                break;

            case DayOfWeek.Saturday:
                isValid = articleValidityPeriod.AvailableSa;
                break;

            case DayOfWeek.Sunday:
                isValid = articleValidityPeriod.AvailableSu;
                break;
        }

        return isValid;
    }

    /// <summary>
    /// Sums the child logis price for one night. For each child group with Amount &gt; 0, it takes
    /// the first row matching the day's year, the child level and the bed type. It reads by
    /// reflection the property named Day plus the date as ddMM (5 March reads Day0503) and
    /// multiplies it by Amount. A group without a row, or with a null value, adds nothing; for
    /// example, 2 children at 30 give 60.
    /// </summary>
    private decimal GetTotalPricePerNightForChildren(List<ReservationRoomChildLevelDTO> childguests, IEnumerable<DailyPricesV2DTO> dailyPriceDTOs, DateOnly day)
    {
        decimal totalLogisPricePerNight = 0;

        foreach (var child in childguests.Where(x => x.Amount > 0))
        {
            var childDailyPriceDto = dailyPriceDTOs.FirstOrDefault(x =>
            {
                if (x.Year == day.Year && x.ChildLevelId == child.ChildLevelId && x.BedType == child.BedType)
                {
                    return true;
                }
                return false;
            });

            if (childDailyPriceDto != null)
            {
                var value = childDailyPriceDto.GetType().GetProperty("Day" + day.ToString("ddMM")).GetValue(childDailyPriceDto);
                if (value is not null)
                {
                    totalLogisPricePerNight += Convert.ToDecimal(value) * child.Amount;
                }
            }
        }

        return totalLogisPricePerNight;
    }

    /// <summary>
    /// Looks up one row for the whole adult group, matched by year and by PersonCount equal to the
    /// adult count, so the value is not multiplied by the number of adults. Example: 2 adults on 5
    /// March read Day0503 of the PersonCount-2 row. No matching row gives zero, and an exception is
    /// logged with zero returned.
    /// </summary>
    private decimal GetTotalPricePerNightForAdults(int adultGuests, IEnumerable<DailyPricesV2DTO> dailyPriceDTOs, DateOnly day)
    {
        decimal totalLogisPricePerNight = 0;

        try
        {
            var searchedDailyPriceDto = dailyPriceDTOs.FirstOrDefault(x =>
            {
                if (x.Year == day.Year && x.PersonCount == adultGuests)
                {
                    return true;
                }
                return false;
            });

            if (searchedDailyPriceDto is null)
            {
                return decimal.Zero;
            }

            var value = searchedDailyPriceDto.GetType().GetProperty("Day" + day.ToString("ddMM")).GetValue(searchedDailyPriceDto);
            if (value is not null)
            {
                totalLogisPricePerNight += Convert.ToDecimal(value);
            }

            return totalLogisPricePerNight;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, $"{nameof(GetTotalPricePerNightForAdults)}()");
        }

        return totalLogisPricePerNight;
    }

    /// <summary>
    /// Child groups, and within each the package child level items for that level, are processed in
    /// parallel. The line order can therefore vary between calls, and the shared list is written
    /// only under lock. Each item is matched to a package item by Rank, whose IntervalRhythm and
    /// PricingType decide availability and quantity, while the price comes from the child level
    /// item. Exceptions inside Parallel.ForEach arrive as an AggregateException, are logged, and
    /// the lines added so far are returned.
    /// </summary>
    private List<InvoiceItemDTO> CreateInvoiceItemsForChildrenPackageArticles(List<ArticleDTO> allArticles, List<ReservationRoomChildLevelDTO> childGuests,
        PackageDTO availablePackage, DateOnly arrivalDate, DateOnly departureDate, DateOnly day, Guid? hotelId, RoomCategoryDTO roomCategory = null)
    {
        var invoiceItemDTOs = new List<InvoiceItemDTO>();

        try
        {
            Parallel.ForEach(childGuests.Where(x => x.Amount > 0), childGuest =>
            {
                var packageChilds = availablePackage.PackageChildLevels.Where(x => x.ChildLevelId == childGuest.ChildLevelId)
                .SelectMany(x => x.PackageChildLevelItems); //articles

                Parallel.ForEach(packageChilds, packageChildLevelItem =>
                    {
                        var packageArticle = allArticles.FirstOrDefault(x => x.Id == packageChildLevelItem.ArticleId);
                        var taxRate = packageArticle?.TaxRate?.TaxRateValidityPeriods.FirstOrDefault(x => !x.ValidUntil.HasValue || (x.ValidUntil.HasValue && x.ValidUntil.Value > day)).RateInPercent
                            ?? decimal.Zero;

                        var packageItem = availablePackage.PackageItems.FirstOrDefault(x => x.Rank == packageChildLevelItem.Rank);

                        // An article missing from allArticles makes PackageItemAvailable return
                        // false, so the item is skipped.
                        if (!PackageItemAvailable(packageItem.IntervalRhythm, packageArticle, arrivalDate, departureDate, day, roomCategory))
                        {
                            return;
                        }

                        var packagePrice = packageChildLevelItem.GetArticlePrice(day);
                        lock (invoiceItemDTOs)
                        {
                            // These lines set no InvoiceGroupName and take ArticleIntervalRhythm
                            // from the article, whereas adult component lines take it from the
                            // package item.
                            invoiceItemDTOs.Add(new InvoiceItemDTO
                            {
                                HotelId = hotelId ?? Guid.Empty,
                                PackageId = availablePackage.Id,
                                ArticleId = packageChildLevelItem.ArticleId,
                                ArticleName = packageArticle.Name,
                                ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
                                Quantity = packageItem.PricingType == PricingType.Per_person ? childGuest.Amount : 1,
                                Price = packagePrice.Price,
                                TaxPercent = taxRate,
                                PackageItemDate = day,
                                ReservationDefault = true,
                                ArticleIntervalRhythm = packageArticle.BookingOption,
                            });
                        }
                    });
            });

            return invoiceItemDTOs;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, $"{nameof(CreateInvoiceItemsForChildrenPackageArticles)}()");
        }

        return invoiceItemDTOs;
    }

    /// <summary>
    /// Decides whether an article may be billed on one day of a package stay. Unlike
    /// GetAllValidBookableDaysInDateRange, it ignores HasLimitedValidity and AnnualRepetition,
    /// compares period dates with their real years, and lets a day outside every period pass. The
    /// arrival-day and departure-day rules here apply even to a same-day stay, and a one-time item
    /// is billed on the arrival day only.
    /// </summary>
    private bool ItemAvailable(IntervalRhythm interval, ArticleDTO article, DateOnly arrivalDate, DateOnly departureDate, DateOnly day, RoomCategoryDTO roomCategory = null)
    {
        if (article is null)
        {
            return false;
        }

        //item is not available for the day
        if (interval == IntervalRhythm.Anreisetag && day == departureDate)
        {
            return false;
        }

        //item is not available for the day
        if (interval == IntervalRhythm.Einmalig && day != arrivalDate)
        {
            return false;
        }

        //item is not available for the day
        if (interval == IntervalRhythm.Abreisetag && day == arrivalDate)
        {
            return false;
        }

        //Beachte roomcategory restricitions! 
        if (roomCategory != null && article.ArticleCategoryRestrictions != null && article.ArticleCategoryRestrictions.Any())
        {
            // Only a restriction whose RoomCategoryId equals the room category's Id counts. A
            // restriction with a null RoomCategoryId never matches, so an article restricted only
            // by such entries is refused for every category.
            if (article.ArticleCategoryRestrictions.FirstOrDefault(x => (x.RoomCategoryId != null
                                                    && (!x.RoomCategoryId.HasValue || x.RoomCategoryId == roomCategory.Id))) == null) //da hier ohne kategorie eine regel nicht geht
            {
                return false;
            }
        }

        // Only the first period containing the day, by full date and in list order, is checked for
        // the weekday; when no period contains the day, no weekday limit applies.
        var articleValidityPeriod = article.ArticleValidityPeriods.FirstOrDefault(x => x.ValidFrom <= day && day <= x.ValidTo);
        if (articleValidityPeriod != null)
        {
            switch (day.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    if (!articleValidityPeriod.AvailableMo)
                    {
                        return false;
                    }
                    break;

                case DayOfWeek.Tuesday:
                    if (!articleValidityPeriod.AvailableTu)
                    {
                        return false;
                    }
                    break;

                case DayOfWeek.Wednesday:
                    if (!articleValidityPeriod.AvailableWe)
                    {
                        return false;
                    }
                    break;

                case DayOfWeek.Thursday:
                    if (!articleValidityPeriod.AvailableTh)
                    {
                        return false;
                    }
                    break;

                case DayOfWeek.Friday:
                    if (!articleValidityPeriod.AvailableFr)
                    {
                        return false;
                    }
                    break;

                case DayOfWeek.Saturday:
                    if (!articleValidityPeriod.AvailableSa)
                    {
                        return false;
                    }
                    break;

                case DayOfWeek.Sunday:
                    if (!articleValidityPeriod.AvailableSu)
                    {
                        return false;
                    }
                    break;
                default:
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Logis articles never become package component lines; the daily-price package methods bill
    /// logis through their own logis line. A null article falls through to ItemAvailable, which
    /// refuses it.
    /// </summary>
    private bool PackageItemAvailable(IntervalRhythm interval, ArticleDTO packageArticle, DateOnly arrivalDate, DateOnly departureDate, DateOnly day, RoomCategoryDTO roomCategory = null)
    {
        if (packageArticle is not null && packageArticle.Type == ArticleType.Logisartikel)
        {
            return false;
        }

        return ItemAvailable(interval, packageArticle, arrivalDate, departureDate, day, roomCategory);
    }

    /// <summary>
    /// Builds component lines for adults. Package items without ArticleId are skipped, and an item
    /// whose article is not in allArticles is refused by PackageItemAvailable. Quantity is the
    /// adult count for Per_person pricing and 1 otherwise; for example, 2 adults at 15 per person
    /// give Quantity 2 and Price 15. The price comes from the package item for the day, not from
    /// the article.
    /// </summary>
    private List<InvoiceItemDTO> CreateInvoiceItemsForAdultPackageArticles(List<ArticleDTO> allArticles, IEnumerable<PackageItemDTO> packageItems, 
        DateOnly arrivalDate, DateOnly departureDate, DateOnly day, int adultGuests, Guid? hotelId, RoomCategoryDTO roomCategory = null)
    {
        var invoiceItemDTOs = new List<InvoiceItemDTO>();

        try
        {
            foreach (var packageItem in packageItems.Where(x => x.ArticleId.HasValue))
            {
                var packageArticle = allArticles.FirstOrDefault(x => x.Id == packageItem.ArticleId);
                if (PackageItemAvailable(packageItem.IntervalRhythm, packageArticle, arrivalDate, departureDate, day, roomCategory))
                {
                    var taxRate = 0.0M;
                    if (packageArticle.TaxRate != null)
                    {
                        // Uses the same first-matching tax period rule as the other lines; without
                        // a TaxRate the rate stays 0.
                        taxRate = packageArticle.TaxRate.TaxRateValidityPeriods.FirstOrDefault(x => !x.ValidUntil.HasValue || (x.ValidUntil.HasValue && x.ValidUntil.Value > day)).RateInPercent;
                    }

                    var articlePrice = packageItem.GetArticlePrice(day).Price;

                    invoiceItemDTOs.Add(new InvoiceItemDTO
                    {
                        HotelId = hotelId ?? Guid.Empty,
                        PackageId = packageItem.PackageId,
                        ArticleId = packageItem.ArticleId,
                        InvoiceGroupName = packageArticle?.InvoiceGroup?.Name,
                        ArticleName = packageArticle.Name,
                        ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
                        Quantity = packageItem.PricingType == PricingType.Per_person ? adultGuests : 1,
                        Price = articlePrice,
                        TaxPercent = taxRate,
                        PackageItemDate = day,
                        ReservationDefault = true,
                        ArticleIntervalRhythm = packageItem.IntervalRhythm,
                    });
                }
            }

            return invoiceItemDTOs;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, $"{nameof(CreateInvoiceItemsForAdultPackageArticles)}()");
        }

        return invoiceItemDTOs;
    }

    /// <summary>
    /// Builds the single logis line of a package day: Quantity 1, the whole room's nightly total as
    /// Price, IsLogis set, and the tax rate chosen by the first-matching period rule.
    /// </summary>
    private InvoiceItemDTO CreateInvoiceItemLogisForPackage(ArticleDTO logisArticle, PackageDTO availablePackage, DateOnly day, decimal totalLogisPricePerNight, Guid? hotelId)
    {
        var taxRate = logisArticle.TaxRate.TaxRateValidityPeriods.FirstOrDefault(x => !x.ValidUntil.HasValue || (x.ValidUntil.HasValue && x.ValidUntil.Value > day)).RateInPercent;
        return new InvoiceItemDTO
        {
            HotelId = hotelId ?? Guid.Empty,
            PackageId = availablePackage.Id,
            ArticleId = logisArticle.Id,
            ArticleName = logisArticle.Name,
            InvoiceGroupName = logisArticle.InvoiceGroup?.Name,
            IsLogis = true,
            ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
            Quantity = 1,
            Price = totalLogisPricePerNight,
            TaxPercent = taxRate,
            PackageItemDate = day,
            ReservationDefault = true,
            ArticleIntervalRhythm = logisArticle.BookingOption
        };
    }

    /// <summary>
    /// Builds the tourist tax line: Quantity 1 at the article's list price, with PackageId null and
    /// no PackageItemDate set.
    /// </summary>
    private InvoiceItemDTO CreateInvoiceItemTouristTaxForPackage(ArticleDTO touristTaxArticle, DateOnly day, Guid? hotelId)
    {
        var taxRate = touristTaxArticle.TaxRate.TaxRateValidityPeriods.FirstOrDefault(x => !x.ValidUntil.HasValue || (x.ValidUntil.HasValue && x.ValidUntil.Value > day)).RateInPercent;
        return new InvoiceItemDTO
        {
            HotelId = hotelId ?? Guid.Empty,
            PackageId = null,
            ArticleId = touristTaxArticle.Id,
            ArticleName = touristTaxArticle.Name,
            InvoiceGroupName = touristTaxArticle?.InvoiceGroup?.Name,
            ServiceDate = day.ToDateTime(TimeOnly.FromTimeSpan(new TimeSpan(12, 0, 0))),
            Quantity = 1,
            Price = touristTaxArticle.Price,
            TaxPercent = taxRate,
            ReservationDefault = true,
            ArticleIntervalRhythm = touristTaxArticle.BookingOption
        };
    }

    #endregion
}
