/*
 * Holds one year of per-day decimal prices for one combination of optional keys (article, room
 * category, rate template, package, child level, bed type, person count), together with two
 * package prices and a closed flag. The day values are flat properties named by day and month, so
 * callers reach a date by property name rather than by index. Identity rests only on the inherited
 * Id: equality, hashing and ordering all read Id alone, so two instances with the same Id count as
 * equal whatever their prices.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

/// <summary>
/// Id is not declared in this class, so it comes from EntityDTO, and it is what satisfies IId and
/// drives the IEquatable and IComparable members below.
/// </summary>
public class DailyPricesV2DTO : EntityDTO,
                                IEquatable<DailyPricesV2DTO>,
                                IComparable<DailyPricesV2DTO>, IId
{
    /// <summary>
    /// None of these keys has to be non-null, and nothing in this class checks which combination is
    /// set.
    /// </summary>
    public Guid? ArticleId { get; set; }
    public Guid? RoomCategoryId { get; set; }
    public Guid? RateTemplateId { get; set; }
    public Guid? PackageId { get; set; }
    public Guid? ChildLevelId { get; set; }
    /// <summary>
    /// The property and the enum share the name BedType; the type here resolves to the enum
    /// imported from the PricingSystem enums namespace.
    /// </summary>
    public BedType? BedType { get; set; }
    /// <summary>
    /// PersonCount has no range check, so zero or negative values are accepted as set.
    /// </summary>
    public int? PersonCount { get; set; }
    /// <summary>
    /// IsClosed is separate from the day prices; setting it leaves every Day value as it was.
    /// </summary>
    public bool IsClosed { get; set; }
    /// <summary>
    /// Year supplies the calendar year for the Day properties, whose names carry only day and
    /// month; nothing here checks that Year is in range.
    /// </summary>
    public int Year { get; set; }
    /// <summary>
    /// Both package prices are single values for the whole year, not per day, and are stored beside
    /// the Day values rather than derived from them.
    /// </summary>
    public decimal FirstNightPackagePrice { get; set; }
    public decimal FollowingNightPackagePrice { get; set; }
    /// <summary>
    /// Day properties are named DayDDMM, day first and then month: Day0101 is 1 January, Day3101 is
    /// 31 January, and Day0102 starts February. All twelve months are present, 366 properties in
    /// total. Because decimal defaults to 0, a day that was never set reads as a price of 0, which
    /// looks the same as a real zero price.
    /// </summary>
    public decimal Day0101 { get; set; }
    public decimal Day0201 { get; set; }
    public decimal Day0301 { get; set; }
    public decimal Day0401 { get; set; }
    public decimal Day0501 { get; set; }
    public decimal Day0601 { get; set; }
    public decimal Day0701 { get; set; }
    public decimal Day0801 { get; set; }
    public decimal Day0901 { get; set; }
    public decimal Day1001 { get; set; }
    public decimal Day1101 { get; set; }
    public decimal Day1201 { get; set; }
    public decimal Day1301 { get; set; }
    public decimal Day1401 { get; set; }
    public decimal Day1501 { get; set; }
    public decimal Day1601 { get; set; }
    public decimal Day1701 { get; set; }
    public decimal Day1801 { get; set; }
    public decimal Day1901 { get; set; }
    public decimal Day2001 { get; set; }
    public decimal Day2101 { get; set; }
    public decimal Day2201 { get; set; }
    public decimal Day2301 { get; set; }
    public decimal Day2401 { get; set; }
    public decimal Day2501 { get; set; }
    public decimal Day2601 { get; set; }
    public decimal Day2701 { get; set; }
    public decimal Day2801 { get; set; }
    public decimal Day2901 { get; set; }
    public decimal Day3001 { get; set; }
    public decimal Day3101 { get; set; }
    /// <summary>
    /// February runs to Day2902, so a leap day is always present; when Year is not a leap year,
    /// that property has no matching calendar date, and nothing here stops it from being set or
    /// read.
    /// </summary>
    public decimal Day0102 { get; set; }
    public decimal Day0202 { get; set; }
    public decimal Day0302 { get; set; }
    public decimal Day0402 { get; set; }
    public decimal Day0502 { get; set; }
    public decimal Day0602 { get; set; }
    public decimal Day0702 { get; set; }
    public decimal Day0802 { get; set; }
    public decimal Day0902 { get; set; }
    public decimal Day1002 { get; set; }
    public decimal Day1102 { get; set; }
    public decimal Day1202 { get; set; }
    public decimal Day1302 { get; set; }
    public decimal Day1402 { get; set; }
    public decimal Day1502 { get; set; }
    public decimal Day1602 { get; set; }
    public decimal Day1702 { get; set; }
    public decimal Day1802 { get; set; }
    public decimal Day1902 { get; set; }
    public decimal Day2002 { get; set; }
    public decimal Day2102 { get; set; }
    public decimal Day2202 { get; set; }
    public decimal Day2302 { get; set; }
    public decimal Day2402 { get; set; }
    public decimal Day2502 { get; set; }
    public decimal Day2602 { get; set; }
    public decimal Day2702 { get; set; }
    public decimal Day2802 { get; set; }
    public decimal Day2902 { get; set; }
    /// <summary>
    /// Months with 31 days end at Day31, while April, June, September and November stop at Day30,
    /// so a name such as Day3104 does not exist, and code that builds property names from dates
    /// must only use real dates.
    /// </summary>
    public decimal Day0103 { get; set; }
    public decimal Day0203 { get; set; }
    public decimal Day0303 { get; set; }
    public decimal Day0403 { get; set; }
    public decimal Day0503 { get; set; }
    public decimal Day0603 { get; set; }
    public decimal Day0703 { get; set; }
    public decimal Day0803 { get; set; }
    public decimal Day0903 { get; set; }
    public decimal Day1003 { get; set; }
    public decimal Day1103 { get; set; }
    public decimal Day1203 { get; set; }
    public decimal Day1303 { get; set; }
    public decimal Day1403 { get; set; }
    public decimal Day1503 { get; set; }
    public decimal Day1603 { get; set; }
    public decimal Day1703 { get; set; }
    public decimal Day1803 { get; set; }
    public decimal Day1903 { get; set; }
    public decimal Day2003 { get; set; }
    public decimal Day2103 { get; set; }
    public decimal Day2203 { get; set; }
    public decimal Day2303 { get; set; }
    public decimal Day2403 { get; set; }
    public decimal Day2503 { get; set; }
    public decimal Day2603 { get; set; }
    public decimal Day2703 { get; set; }
    public decimal Day2803 { get; set; }
    public decimal Day2903 { get; set; }
    public decimal Day3003 { get; set; }
    public decimal Day3103 { get; set; }
    public decimal Day0104 { get; set; }
    public decimal Day0204 { get; set; }
    public decimal Day0304 { get; set; }
    public decimal Day0404 { get; set; }
    public decimal Day0504 { get; set; }
    public decimal Day0604 { get; set; }
    public decimal Day0704 { get; set; }
    public decimal Day0804 { get; set; }
    public decimal Day0904 { get; set; }
    public decimal Day1004 { get; set; }
    public decimal Day1104 { get; set; }
    public decimal Day1204 { get; set; }
    public decimal Day1304 { get; set; }
    public decimal Day1404 { get; set; }
    public decimal Day1504 { get; set; }
    public decimal Day1604 { get; set; }
    public decimal Day1704 { get; set; }
    public decimal Day1804 { get; set; }
    public decimal Day1904 { get; set; }
    public decimal Day2004 { get; set; }
    public decimal Day2104 { get; set; }
    public decimal Day2204 { get; set; }
    public decimal Day2304 { get; set; }
    public decimal Day2404 { get; set; }
    public decimal Day2504 { get; set; }
    public decimal Day2604 { get; set; }
    public decimal Day2704 { get; set; }
    public decimal Day2804 { get; set; }
    public decimal Day2904 { get; set; }
    public decimal Day3004 { get; set; }
    public decimal Day0105 { get; set; }
    public decimal Day0205 { get; set; }
    public decimal Day0305 { get; set; }
    public decimal Day0405 { get; set; }
    public decimal Day0505 { get; set; }
    public decimal Day0605 { get; set; }
    public decimal Day0705 { get; set; }
    public decimal Day0805 { get; set; }
    public decimal Day0905 { get; set; }
    public decimal Day1005 { get; set; }
    public decimal Day1105 { get; set; }
    public decimal Day1205 { get; set; }
    public decimal Day1305 { get; set; }
    public decimal Day1405 { get; set; }
    public decimal Day1505 { get; set; }
    public decimal Day1605 { get; set; }
    public decimal Day1705 { get; set; }
    public decimal Day1805 { get; set; }
    public decimal Day1905 { get; set; }
    public decimal Day2005 { get; set; }
    public decimal Day2105 { get; set; }
    public decimal Day2205 { get; set; }
    public decimal Day2305 { get; set; }
    public decimal Day2405 { get; set; }
    public decimal Day2505 { get; set; }
    public decimal Day2605 { get; set; }
    public decimal Day2705 { get; set; }
    public decimal Day2805 { get; set; }
    public decimal Day2905 { get; set; }
    public decimal Day3005 { get; set; }
    public decimal Day3105 { get; set; }
    /// <summary>
    /// To find the property for a date, pad both parts to two digits with the day first: for 7 June
    /// that gives Day0706.
    /// </summary>
    public decimal Day0106 { get; set; }
    public decimal Day0206 { get; set; }
    public decimal Day0306 { get; set; }
    public decimal Day0406 { get; set; }
    public decimal Day0506 { get; set; }
    public decimal Day0606 { get; set; }
    public decimal Day0706 { get; set; }
    public decimal Day0806 { get; set; }
    public decimal Day0906 { get; set; }
    public decimal Day1006 { get; set; }
    public decimal Day1106 { get; set; }
    public decimal Day1206 { get; set; }
    public decimal Day1306 { get; set; }
    public decimal Day1406 { get; set; }
    public decimal Day1506 { get; set; }
    public decimal Day1606 { get; set; }
    public decimal Day1706 { get; set; }
    public decimal Day1806 { get; set; }
    public decimal Day1906 { get; set; }
    public decimal Day2006 { get; set; }
    public decimal Day2106 { get; set; }
    public decimal Day2206 { get; set; }
    public decimal Day2306 { get; set; }
    public decimal Day2406 { get; set; }
    public decimal Day2506 { get; set; }
    public decimal Day2606 { get; set; }
    public decimal Day2706 { get; set; }
    public decimal Day2806 { get; set; }
    public decimal Day2906 { get; set; }
    public decimal Day3006 { get; set; }
    public decimal Day0107 { get; set; }
    public decimal Day0207 { get; set; }
    public decimal Day0307 { get; set; }
    public decimal Day0407 { get; set; }
    public decimal Day0507 { get; set; }
    public decimal Day0607 { get; set; }
    public decimal Day0707 { get; set; }
    public decimal Day0807 { get; set; }
    public decimal Day0907 { get; set; }
    public decimal Day1007 { get; set; }
    public decimal Day1107 { get; set; }
    public decimal Day1207 { get; set; }
    public decimal Day1307 { get; set; }
    public decimal Day1407 { get; set; }
    public decimal Day1507 { get; set; }
    public decimal Day1607 { get; set; }
    public decimal Day1707 { get; set; }
    public decimal Day1807 { get; set; }
    public decimal Day1907 { get; set; }
    public decimal Day2007 { get; set; }
    public decimal Day2107 { get; set; }
    public decimal Day2207 { get; set; }
    public decimal Day2307 { get; set; }
    public decimal Day2407 { get; set; }
    public decimal Day2507 { get; set; }
    public decimal Day2607 { get; set; }
    public decimal Day2707 { get; set; }
    public decimal Day2807 { get; set; }
    public decimal Day2907 { get; set; }
    public decimal Day3007 { get; set; }
    public decimal Day3107 { get; set; }
    public decimal Day0108 { get; set; }
    public decimal Day0208 { get; set; }
    public decimal Day0308 { get; set; }
    public decimal Day0408 { get; set; }
    public decimal Day0508 { get; set; }
    public decimal Day0608 { get; set; }
    public decimal Day0708 { get; set; }
    public decimal Day0808 { get; set; }
    public decimal Day0908 { get; set; }
    public decimal Day1008 { get; set; }
    public decimal Day1108 { get; set; }
    public decimal Day1208 { get; set; }
    public decimal Day1308 { get; set; }
    public decimal Day1408 { get; set; }
    public decimal Day1508 { get; set; }
    public decimal Day1608 { get; set; }
    public decimal Day1708 { get; set; }
    public decimal Day1808 { get; set; }
    public decimal Day1908 { get; set; }
    public decimal Day2008 { get; set; }
    public decimal Day2108 { get; set; }
    public decimal Day2208 { get; set; }
    public decimal Day2308 { get; set; }
    public decimal Day2408 { get; set; }
    public decimal Day2508 { get; set; }
    public decimal Day2608 { get; set; }
    public decimal Day2708 { get; set; }
    public decimal Day2808 { get; set; }
    public decimal Day2908 { get; set; }
    public decimal Day3008 { get; set; }
    public decimal Day3108 { get; set; }
    public decimal Day0109 { get; set; }
    public decimal Day0209 { get; set; }
    public decimal Day0309 { get; set; }
    public decimal Day0409 { get; set; }
    public decimal Day0509 { get; set; }
    public decimal Day0609 { get; set; }
    public decimal Day0709 { get; set; }
    public decimal Day0809 { get; set; }
    public decimal Day0909 { get; set; }
    public decimal Day1009 { get; set; }
    public decimal Day1109 { get; set; }
    public decimal Day1209 { get; set; }
    public decimal Day1309 { get; set; }
    public decimal Day1409 { get; set; }
    public decimal Day1509 { get; set; }
    public decimal Day1609 { get; set; }
    public decimal Day1709 { get; set; }
    public decimal Day1809 { get; set; }
    public decimal Day1909 { get; set; }
    public decimal Day2009 { get; set; }
    public decimal Day2109 { get; set; }
    public decimal Day2209 { get; set; }
    public decimal Day2309 { get; set; }
    public decimal Day2409 { get; set; }
    public decimal Day2509 { get; set; }
    public decimal Day2609 { get; set; }
    public decimal Day2709 { get; set; }
    public decimal Day2809 { get; set; }
    public decimal Day2909 { get; set; }
    public decimal Day3009 { get; set; }
    public decimal Day0110 { get; set; }
    public decimal Day0210 { get; set; }
    public decimal Day0310 { get; set; }
    public decimal Day0410 { get; set; }
    public decimal Day0510 { get; set; }
    public decimal Day0610 { get; set; }
    public decimal Day0710 { get; set; }
    public decimal Day0810 { get; set; }
    public decimal Day0910 { get; set; }
    public decimal Day1010 { get; set; }
    public decimal Day1110 { get; set; }
    public decimal Day1210 { get; set; }
    public decimal Day1310 { get; set; }
    public decimal Day1410 { get; set; }
    public decimal Day1510 { get; set; }
    public decimal Day1610 { get; set; }
    public decimal Day1710 { get; set; }
    public decimal Day1810 { get; set; }
    public decimal Day1910 { get; set; }
    public decimal Day2010 { get; set; }
    public decimal Day2110 { get; set; }
    public decimal Day2210 { get; set; }
    public decimal Day2310 { get; set; }
    public decimal Day2410 { get; set; }
    public decimal Day2510 { get; set; }
    public decimal Day2610 { get; set; }
    public decimal Day2710 { get; set; }
    public decimal Day2810 { get; set; }
    public decimal Day2910 { get; set; }
    public decimal Day3010 { get; set; }
    public decimal Day3110 { get; set; }
    public decimal Day0111 { get; set; }
    public decimal Day0211 { get; set; }
    public decimal Day0311 { get; set; }
    public decimal Day0411 { get; set; }
    public decimal Day0511 { get; set; }
    public decimal Day0611 { get; set; }
    public decimal Day0711 { get; set; }
    public decimal Day0811 { get; set; }
    public decimal Day0911 { get; set; }
    public decimal Day1011 { get; set; }
    public decimal Day1111 { get; set; }
    public decimal Day1211 { get; set; }
    public decimal Day1311 { get; set; }
    public decimal Day1411 { get; set; }
    public decimal Day1511 { get; set; }
    public decimal Day1611 { get; set; }
    public decimal Day1711 { get; set; }
    public decimal Day1811 { get; set; }
    public decimal Day1911 { get; set; }
    public decimal Day2011 { get; set; }
    public decimal Day2111 { get; set; }
    public decimal Day2211 { get; set; }
    public decimal Day2311 { get; set; }
    public decimal Day2411 { get; set; }
    public decimal Day2511 { get; set; }
    public decimal Day2611 { get; set; }
    public decimal Day2711 { get; set; }
    public decimal Day2811 { get; set; }
    public decimal Day2911 { get; set; }
    public decimal Day3011 { get; set; }
    /// <summary>
    /// December ends at Day3112, the last of the 366 day properties; the next day, 1 January,
    /// belongs to another instance because each instance holds a single Year.
    /// </summary>
    public decimal Day0112 { get; set; }
    public decimal Day0212 { get; set; }
    public decimal Day0312 { get; set; }
    public decimal Day0412 { get; set; }
    public decimal Day0512 { get; set; }
    public decimal Day0612 { get; set; }
    public decimal Day0712 { get; set; }
    public decimal Day0812 { get; set; }
    public decimal Day0912 { get; set; }
    public decimal Day1012 { get; set; }
    public decimal Day1112 { get; set; }
    public decimal Day1212 { get; set; }
    public decimal Day1312 { get; set; }
    public decimal Day1412 { get; set; }
    public decimal Day1512 { get; set; }
    public decimal Day1612 { get; set; }
    public decimal Day1712 { get; set; }
    public decimal Day1812 { get; set; }
    public decimal Day1912 { get; set; }
    public decimal Day2012 { get; set; }
    public decimal Day2112 { get; set; }
    public decimal Day2212 { get; set; }
    public decimal Day2312 { get; set; }
    public decimal Day2412 { get; set; }
    public decimal Day2512 { get; set; }
    public decimal Day2612 { get; set; }
    public decimal Day2712 { get; set; }
    public decimal Day2812 { get; set; }
    public decimal Day2912 { get; set; }
    public decimal Day3012 { get; set; }
    public decimal Day3112 { get; set; }

    /// <summary>
    /// HasChanged is a plain settable flag; Equals, GetHashCode and CompareTo ignore it, and no
    /// price setter in this class updates it, so code that edits the values must set it itself.
    /// </summary>
    public bool HasChanged { get; set; }

    /// <summary>
    /// Compares only Id, so two instances with different prices or keys but the same Id are equal;
    /// for example, a HashSet already holding one of them will reject the second even if its Day
    /// values differ.
    /// </summary>
    public bool Equals(DailyPricesV2DTO other)
    {
        // A null argument returns false here instead of reaching other.Id.
        if (other == null)
        {
            return false;
        }
        // Two separately built objects with the same Id value are equal even though they are
        // different references.
        return Id.Equals(other.Id);
    }

    /// <summary>
    /// The as cast turns null or any object that is not a DailyPricesV2DTO into null, which the
    /// typed Equals then reports as false; an instance of a derived type passes the cast and is
    /// compared by Id.
    /// </summary>
    public override bool Equals(object obj)
    {
        return Equals(obj as DailyPricesV2DTO);
    }

    /// <summary>
    /// Hashes Id alone, so equal Ids give equal hashes and this stays consistent with Equals; if Id
    /// is changed while the instance is held in a HashSet or used as a Dictionary key, it can no
    /// longer be found there.
    /// </summary>
    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// Orders by Id only, so sorting a list gives Id order, not date or price order; other.Id is
    /// read directly, so callers must not pass null, which throws a NullReferenceException.
    /// </summary>
    public int CompareTo(DailyPricesV2DTO other)
    {
        return Id.CompareTo(other.Id);
    }
}
