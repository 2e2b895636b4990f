/*
 * Holds one year of per-day nullable Guid values, keyed by an optional RoomCategoryId and
 * SourceCodeId and carrying an IsClosed flag, as a flat data object with one property per calendar
 * day. The day properties are named Day, then the day of month as two digits, then the month as
 * two digits. They run from Day0101 to Day3112 in calendar order, including Day2902, for 366
 * slots. Identity comes only from the inherited Id: equality, hashing and ordering all delegate to
 * it and ignore every other property. Nothing here converts between dates and property names, so
 * callers build or read the names themselves.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s {

    /// <summary>
    /// Because Equals and GetHashCode both use Id alone, hash-based collections collapse instances
    /// by Id. A HashSet given a second object with the same Id but different day values returns
    /// false from Add and keeps the first object. Id itself is declared outside this class, so its
    /// type decides how the comparisons below behave.
    /// </summary>
    public class DailyRestrictionsV2DTO : EntityDTO, IEquatable<DailyRestrictionsV2DTO>, IComparable<DailyRestrictionsV2DTO>, IId {

        /// <summary>
        /// Nullable, so an instance can exist with no room category set; equality and ordering
        /// never look at this value.
        /// </summary>
        public Guid? RoomCategoryId {
            get;
            set;
        }

        /// <summary>
        /// Nullable and independent of RoomCategoryId; neither one is required for the other to be
        /// set. Equality and ordering ignore it.
        /// </summary>
        public Guid? SourceCodeId {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false. Nothing in this class links it to any day slot, so setting it leaves
        /// every DayDDMM value as it was, and clearing a slot does not change it.
        /// </summary>
        public bool IsClosed {
            get;
            set;
        }

        /// <summary>
        /// The calendar year the slots belong to; it is 0 until set. Combining it with a slot name
        /// gives a date: Day1503 with Year means 15 March of that year. Nothing here limits its
        /// range, so any int is accepted.
        /// </summary>
        public int Year {
            get;
            set;
        }

        /// <summary>
        /// January slots run from Day0101 through Day3101, 31 properties. The name pads the day and
        /// then the month to two digits, so 5 January becomes Day0501. Each slot is null until set,
        /// so an unset day and a day explicitly set to null look the same to a reader.
        /// </summary>
        public Guid? Day0101 {
            get;
            set;
        }

        /// <summary>
        /// Sorted as plain strings, the names group by day first: Day0102 (1 February) sorts before
        /// Day0201 (2 January). Code that orders these properties by name has to sort on the last
        /// two digits, then the first two, to get calendar order.
        /// </summary>
        public Guid? Day0201 {
            get;
            set;
        }

        public Guid? Day0301 {
            get;
            set;
        }

        public Guid? Day0401 {
            get;
            set;
        }

        public Guid? Day0501 {
            get;
            set;
        }

        public Guid? Day0601 {
            get;
            set;
        }

        public Guid? Day0701 {
            get;
            set;
        }

        public Guid? Day0801 {
            get;
            set;
        }

        public Guid? Day0901 {
            get;
            set;
        }

        public Guid? Day1001 {
            get;
            set;
        }

        public Guid? Day1101 {
            get;
            set;
        }

        public Guid? Day1201 {
            get;
            set;
        }

        public Guid? Day1301 {
            get;
            set;
        }

        public Guid? Day1401 {
            get;
            set;
        }

        public Guid? Day1501 {
            get;
            set;
        }

        public Guid? Day1601 {
            get;
            set;
        }

        public Guid? Day1701 {
            get;
            set;
        }

        public Guid? Day1801 {
            get;
            set;
        }

        public Guid? Day1901 {
            get;
            set;
        }

        public Guid? Day2001 {
            get;
            set;
        }

        public Guid? Day2101 {
            get;
            set;
        }

        public Guid? Day2201 {
            get;
            set;
        }

        public Guid? Day2301 {
            get;
            set;
        }

        public Guid? Day2401 {
            get;
            set;
        }

        public Guid? Day2501 {
            get;
            set;
        }

        public Guid? Day2601 {
            get;
            set;
        }

        public Guid? Day2701 {
            get;
            set;
        }

        public Guid? Day2801 {
            get;
            set;
        }

        public Guid? Day2901 {
            get;
            set;
        }

        public Guid? Day3001 {
            get;
            set;
        }

        /// <summary>
        /// Last January slot. The next property, Day0102, moves to February because the month
        /// digits come last in the name.
        /// </summary>
        public Guid? Day3101 {
            get;
            set;
        }

        /// <summary>
        /// February slots run from Day0102 through Day2902, 29 properties. There is no Day3002 or
        /// Day3102, and the slot after Day2902 is Day0103.
        /// </summary>
        public Guid? Day0102 {
            get;
            set;
        }

        public Guid? Day0202 {
            get;
            set;
        }

        public Guid? Day0302 {
            get;
            set;
        }

        public Guid? Day0402 {
            get;
            set;
        }

        public Guid? Day0502 {
            get;
            set;
        }

        public Guid? Day0602 {
            get;
            set;
        }

        public Guid? Day0702 {
            get;
            set;
        }

        public Guid? Day0802 {
            get;
            set;
        }

        public Guid? Day0902 {
            get;
            set;
        }

        public Guid? Day1002 {
            get;
            set;
        }

        public Guid? Day1102 {
            get;
            set;
        }

        public Guid? Day1202 {
            get;
            set;
        }

        public Guid? Day1302 {
            get;
            set;
        }

        public Guid? Day1402 {
            get;
            set;
        }

        public Guid? Day1502 {
            get;
            set;
        }

        public Guid? Day1602 {
            get;
            set;
        }

        public Guid? Day1702 {
            get;
            set;
        }

        public Guid? Day1802 {
            get;
            set;
        }

        public Guid? Day1902 {
            get;
            set;
        }

        public Guid? Day2002 {
            get;
            set;
        }

        public Guid? Day2102 {
            get;
            set;
        }

        public Guid? Day2202 {
            get;
            set;
        }

        public Guid? Day2302 {
            get;
            set;
        }

        public Guid? Day2402 {
            get;
            set;
        }

        public Guid? Day2502 {
            get;
            set;
        }

        public Guid? Day2602 {
            get;
            set;
        }

        public Guid? Day2702 {
            get;
            set;
        }

        public Guid? Day2802 {
            get;
            set;
        }

        /// <summary>
        /// Present whatever Year holds. With a non-leap Year it has no matching calendar date, and
        /// mapping it to DateOnly(Year, 2, 29) throws ArgumentOutOfRangeException. Code that walks
        /// the slots as real dates has to step over it in those years.
        /// </summary>
        public Guid? Day2902 {
            get;
            set;
        }

        /// <summary>
        /// March slots run from Day0103 through Day3103, 31 properties. Counting from Day0101,
        /// Day0103 is slot 61 (31 January slots plus 29 February slots plus 1). That matches the
        /// day of the year only in a leap year; in other years 1 March is day 60, so slot position
        /// and day of year differ by one from here on.
        /// </summary>
        public Guid? Day0103 {
            get;
            set;
        }

        public Guid? Day0203 {
            get;
            set;
        }

        public Guid? Day0303 {
            get;
            set;
        }

        public Guid? Day0403 {
            get;
            set;
        }

        public Guid? Day0503 {
            get;
            set;
        }

        public Guid? Day0603 {
            get;
            set;
        }

        public Guid? Day0703 {
            get;
            set;
        }

        public Guid? Day0803 {
            get;
            set;
        }

        public Guid? Day0903 {
            get;
            set;
        }

        public Guid? Day1003 {
            get;
            set;
        }

        public Guid? Day1103 {
            get;
            set;
        }

        public Guid? Day1203 {
            get;
            set;
        }

        public Guid? Day1303 {
            get;
            set;
        }

        public Guid? Day1403 {
            get;
            set;
        }

        public Guid? Day1503 {
            get;
            set;
        }

        public Guid? Day1603 {
            get;
            set;
        }

        public Guid? Day1703 {
            get;
            set;
        }

        public Guid? Day1803 {
            get;
            set;
        }

        public Guid? Day1903 {
            get;
            set;
        }

        public Guid? Day2003 {
            get;
            set;
        }

        public Guid? Day2103 {
            get;
            set;
        }

        public Guid? Day2203 {
            get;
            set;
        }

        public Guid? Day2303 {
            get;
            set;
        }

        public Guid? Day2403 {
            get;
            set;
        }

        public Guid? Day2503 {
            get;
            set;
        }

        public Guid? Day2603 {
            get;
            set;
        }

        public Guid? Day2703 {
            get;
            set;
        }

        public Guid? Day2803 {
            get;
            set;
        }

        public Guid? Day2903 {
            get;
            set;
        }

        public Guid? Day3003 {
            get;
            set;
        }

        public Guid? Day3103 {
            get;
            set;
        }

        /// <summary>
        /// April slots run from Day0104 through Day3004, 30 properties; there is no Day3104, and
        /// the slot after Day3004 is Day0105.
        /// </summary>
        public Guid? Day0104 {
            get;
            set;
        }

        public Guid? Day0204 {
            get;
            set;
        }

        public Guid? Day0304 {
            get;
            set;
        }

        public Guid? Day0404 {
            get;
            set;
        }

        public Guid? Day0504 {
            get;
            set;
        }

        public Guid? Day0604 {
            get;
            set;
        }

        public Guid? Day0704 {
            get;
            set;
        }

        public Guid? Day0804 {
            get;
            set;
        }

        public Guid? Day0904 {
            get;
            set;
        }

        public Guid? Day1004 {
            get;
            set;
        }

        public Guid? Day1104 {
            get;
            set;
        }

        public Guid? Day1204 {
            get;
            set;
        }

        public Guid? Day1304 {
            get;
            set;
        }

        public Guid? Day1404 {
            get;
            set;
        }

        public Guid? Day1504 {
            get;
            set;
        }

        public Guid? Day1604 {
            get;
            set;
        }

        public Guid? Day1704 {
            get;
            set;
        }

        public Guid? Day1804 {
            get;
            set;
        }

        public Guid? Day1904 {
            get;
            set;
        }

        public Guid? Day2004 {
            get;
            set;
        }

        public Guid? Day2104 {
            get;
            set;
        }

        public Guid? Day2204 {
            get;
            set;
        }

        public Guid? Day2304 {
            get;
            set;
        }

        public Guid? Day2404 {
            get;
            set;
        }

        public Guid? Day2504 {
            get;
            set;
        }

        public Guid? Day2604 {
            get;
            set;
        }

        public Guid? Day2704 {
            get;
            set;
        }

        public Guid? Day2804 {
            get;
            set;
        }

        public Guid? Day2904 {
            get;
            set;
        }

        public Guid? Day3004 {
            get;
            set;
        }

        /// <summary>
        /// May slots run from Day0105 through Day3105, 31 properties. Counting from Day0101,
        /// Day0105 is slot 122: 31 + 29 + 31 + 30 = 121 earlier slots.
        /// </summary>
        public Guid? Day0105 {
            get;
            set;
        }

        public Guid? Day0205 {
            get;
            set;
        }

        public Guid? Day0305 {
            get;
            set;
        }

        public Guid? Day0405 {
            get;
            set;
        }

        public Guid? Day0505 {
            get;
            set;
        }

        public Guid? Day0605 {
            get;
            set;
        }

        public Guid? Day0705 {
            get;
            set;
        }

        public Guid? Day0805 {
            get;
            set;
        }

        public Guid? Day0905 {
            get;
            set;
        }

        public Guid? Day1005 {
            get;
            set;
        }

        public Guid? Day1105 {
            get;
            set;
        }

        public Guid? Day1205 {
            get;
            set;
        }

        public Guid? Day1305 {
            get;
            set;
        }

        public Guid? Day1405 {
            get;
            set;
        }

        public Guid? Day1505 {
            get;
            set;
        }

        public Guid? Day1605 {
            get;
            set;
        }

        public Guid? Day1705 {
            get;
            set;
        }

        public Guid? Day1805 {
            get;
            set;
        }

        public Guid? Day1905 {
            get;
            set;
        }

        public Guid? Day2005 {
            get;
            set;
        }

        public Guid? Day2105 {
            get;
            set;
        }

        public Guid? Day2205 {
            get;
            set;
        }

        public Guid? Day2305 {
            get;
            set;
        }

        public Guid? Day2405 {
            get;
            set;
        }

        public Guid? Day2505 {
            get;
            set;
        }

        public Guid? Day2605 {
            get;
            set;
        }

        public Guid? Day2705 {
            get;
            set;
        }

        public Guid? Day2805 {
            get;
            set;
        }

        public Guid? Day2905 {
            get;
            set;
        }

        public Guid? Day3005 {
            get;
            set;
        }

        public Guid? Day3105 {
            get;
            set;
        }

        /// <summary>
        /// June slots run from Day0106 through Day3006, 30 properties; there is no Day3106.
        /// </summary>
        public Guid? Day0106 {
            get;
            set;
        }

        public Guid? Day0206 {
            get;
            set;
        }

        public Guid? Day0306 {
            get;
            set;
        }

        public Guid? Day0406 {
            get;
            set;
        }

        public Guid? Day0506 {
            get;
            set;
        }

        public Guid? Day0606 {
            get;
            set;
        }

        public Guid? Day0706 {
            get;
            set;
        }

        public Guid? Day0806 {
            get;
            set;
        }

        public Guid? Day0906 {
            get;
            set;
        }

        public Guid? Day1006 {
            get;
            set;
        }

        public Guid? Day1106 {
            get;
            set;
        }

        public Guid? Day1206 {
            get;
            set;
        }

        public Guid? Day1306 {
            get;
            set;
        }

        public Guid? Day1406 {
            get;
            set;
        }

        public Guid? Day1506 {
            get;
            set;
        }

        public Guid? Day1606 {
            get;
            set;
        }

        public Guid? Day1706 {
            get;
            set;
        }

        public Guid? Day1806 {
            get;
            set;
        }

        public Guid? Day1906 {
            get;
            set;
        }

        public Guid? Day2006 {
            get;
            set;
        }

        public Guid? Day2106 {
            get;
            set;
        }

        public Guid? Day2206 {
            get;
            set;
        }

        public Guid? Day2306 {
            get;
            set;
        }

        public Guid? Day2406 {
            get;
            set;
        }

        public Guid? Day2506 {
            get;
            set;
        }

        public Guid? Day2606 {
            get;
            set;
        }

        public Guid? Day2706 {
            get;
            set;
        }

        public Guid? Day2806 {
            get;
            set;
        }

        public Guid? Day2906 {
            get;
            set;
        }

        public Guid? Day3006 {
            get;
            set;
        }

        /// <summary>
        /// July slots run from Day0107 through Day3107, 31 properties. Counting from Day0101,
        /// Day0107 is slot 183: 31 + 29 + 31 + 30 + 31 + 30 = 182 earlier slots, so the first half
        /// of the slots ends at Day3006.
        /// </summary>
        public Guid? Day0107 {
            get;
            set;
        }

        public Guid? Day0207 {
            get;
            set;
        }

        public Guid? Day0307 {
            get;
            set;
        }

        public Guid? Day0407 {
            get;
            set;
        }

        public Guid? Day0507 {
            get;
            set;
        }

        public Guid? Day0607 {
            get;
            set;
        }

        public Guid? Day0707 {
            get;
            set;
        }

        public Guid? Day0807 {
            get;
            set;
        }

        public Guid? Day0907 {
            get;
            set;
        }

        public Guid? Day1007 {
            get;
            set;
        }

        public Guid? Day1107 {
            get;
            set;
        }

        public Guid? Day1207 {
            get;
            set;
        }

        public Guid? Day1307 {
            get;
            set;
        }

        public Guid? Day1407 {
            get;
            set;
        }

        public Guid? Day1507 {
            get;
            set;
        }

        public Guid? Day1607 {
            get;
            set;
        }

        public Guid? Day1707 {
            get;
            set;
        }

        public Guid? Day1807 {
            get;
            set;
        }

        public Guid? Day1907 {
            get;
            set;
        }

        public Guid? Day2007 {
            get;
            set;
        }

        public Guid? Day2107 {
            get;
            set;
        }

        public Guid? Day2207 {
            get;
            set;
        }

        public Guid? Day2307 {
            get;
            set;
        }

        public Guid? Day2407 {
            get;
            set;
        }

        public Guid? Day2507 {
            get;
            set;
        }

        public Guid? Day2607 {
            get;
            set;
        }

        public Guid? Day2707 {
            get;
            set;
        }

        public Guid? Day2807 {
            get;
            set;
        }

        public Guid? Day2907 {
            get;
            set;
        }

        public Guid? Day3007 {
            get;
            set;
        }

        public Guid? Day3107 {
            get;
            set;
        }

        /// <summary>
        /// August slots run from Day0108 through Day3108, 31 properties. July and August both have
        /// 31 slots, so Day3107 is followed directly by Day0108.
        /// </summary>
        public Guid? Day0108 {
            get;
            set;
        }

        public Guid? Day0208 {
            get;
            set;
        }

        public Guid? Day0308 {
            get;
            set;
        }

        public Guid? Day0408 {
            get;
            set;
        }

        public Guid? Day0508 {
            get;
            set;
        }

        public Guid? Day0608 {
            get;
            set;
        }

        public Guid? Day0708 {
            get;
            set;
        }

        public Guid? Day0808 {
            get;
            set;
        }

        public Guid? Day0908 {
            get;
            set;
        }

        public Guid? Day1008 {
            get;
            set;
        }

        public Guid? Day1108 {
            get;
            set;
        }

        public Guid? Day1208 {
            get;
            set;
        }

        public Guid? Day1308 {
            get;
            set;
        }

        public Guid? Day1408 {
            get;
            set;
        }

        public Guid? Day1508 {
            get;
            set;
        }

        public Guid? Day1608 {
            get;
            set;
        }

        public Guid? Day1708 {
            get;
            set;
        }

        public Guid? Day1808 {
            get;
            set;
        }

        public Guid? Day1908 {
            get;
            set;
        }

        public Guid? Day2008 {
            get;
            set;
        }

        public Guid? Day2108 {
            get;
            set;
        }

        public Guid? Day2208 {
            get;
            set;
        }

        public Guid? Day2308 {
            get;
            set;
        }

        public Guid? Day2408 {
            get;
            set;
        }

        public Guid? Day2508 {
            get;
            set;
        }

        public Guid? Day2608 {
            get;
            set;
        }

        public Guid? Day2708 {
            get;
            set;
        }

        public Guid? Day2808 {
            get;
            set;
        }

        public Guid? Day2908 {
            get;
            set;
        }

        public Guid? Day3008 {
            get;
            set;
        }

        public Guid? Day3108 {
            get;
            set;
        }

        /// <summary>
        /// September slots run from Day0109 through Day3009, 30 properties; there is no Day3109.
        /// </summary>
        public Guid? Day0109 {
            get;
            set;
        }

        public Guid? Day0209 {
            get;
            set;
        }

        public Guid? Day0309 {
            get;
            set;
        }

        public Guid? Day0409 {
            get;
            set;
        }

        public Guid? Day0509 {
            get;
            set;
        }

        public Guid? Day0609 {
            get;
            set;
        }

        public Guid? Day0709 {
            get;
            set;
        }

        public Guid? Day0809 {
            get;
            set;
        }

        public Guid? Day0909 {
            get;
            set;
        }

        public Guid? Day1009 {
            get;
            set;
        }

        public Guid? Day1109 {
            get;
            set;
        }

        public Guid? Day1209 {
            get;
            set;
        }

        public Guid? Day1309 {
            get;
            set;
        }

        public Guid? Day1409 {
            get;
            set;
        }

        public Guid? Day1509 {
            get;
            set;
        }

        public Guid? Day1609 {
            get;
            set;
        }

        public Guid? Day1709 {
            get;
            set;
        }

        public Guid? Day1809 {
            get;
            set;
        }

        public Guid? Day1909 {
            get;
            set;
        }

        public Guid? Day2009 {
            get;
            set;
        }

        public Guid? Day2109 {
            get;
            set;
        }

        public Guid? Day2209 {
            get;
            set;
        }

        public Guid? Day2309 {
            get;
            set;
        }

        public Guid? Day2409 {
            get;
            set;
        }

        public Guid? Day2509 {
            get;
            set;
        }

        public Guid? Day2609 {
            get;
            set;
        }

        public Guid? Day2709 {
            get;
            set;
        }

        public Guid? Day2809 {
            get;
            set;
        }

        public Guid? Day2909 {
            get;
            set;
        }

        public Guid? Day3009 {
            get;
            set;
        }

        /// <summary>
        /// October slots run from Day0110 through Day3110, 31 properties. Counting from Day0101,
        /// Day0110 is slot 275: 182 + 31 + 31 + 30 = 274 earlier slots.
        /// </summary>
        public Guid? Day0110 {
            get;
            set;
        }

        public Guid? Day0210 {
            get;
            set;
        }

        public Guid? Day0310 {
            get;
            set;
        }

        public Guid? Day0410 {
            get;
            set;
        }

        public Guid? Day0510 {
            get;
            set;
        }

        public Guid? Day0610 {
            get;
            set;
        }

        public Guid? Day0710 {
            get;
            set;
        }

        public Guid? Day0810 {
            get;
            set;
        }

        public Guid? Day0910 {
            get;
            set;
        }

        public Guid? Day1010 {
            get;
            set;
        }

        public Guid? Day1110 {
            get;
            set;
        }

        public Guid? Day1210 {
            get;
            set;
        }

        public Guid? Day1310 {
            get;
            set;
        }

        public Guid? Day1410 {
            get;
            set;
        }

        public Guid? Day1510 {
            get;
            set;
        }

        public Guid? Day1610 {
            get;
            set;
        }

        public Guid? Day1710 {
            get;
            set;
        }

        public Guid? Day1810 {
            get;
            set;
        }

        public Guid? Day1910 {
            get;
            set;
        }

        public Guid? Day2010 {
            get;
            set;
        }

        public Guid? Day2110 {
            get;
            set;
        }

        public Guid? Day2210 {
            get;
            set;
        }

        public Guid? Day2310 {
            get;
            set;
        }

        public Guid? Day2410 {
            get;
            set;
        }

        public Guid? Day2510 {
            get;
            set;
        }

        public Guid? Day2610 {
            get;
            set;
        }

        public Guid? Day2710 {
            get;
            set;
        }

        public Guid? Day2810 {
            get;
            set;
        }

        public Guid? Day2910 {
            get;
            set;
        }

        public Guid? Day3010 {
            get;
            set;
        }

        public Guid? Day3110 {
            get;
            set;
        }

        /// <summary>
        /// November slots run from Day0111 through Day3011, 30 properties; there is no Day3111.
        /// </summary>
        public Guid? Day0111 {
            get;
            set;
        }

        public Guid? Day0211 {
            get;
            set;
        }

        public Guid? Day0311 {
            get;
            set;
        }

        public Guid? Day0411 {
            get;
            set;
        }

        public Guid? Day0511 {
            get;
            set;
        }

        public Guid? Day0611 {
            get;
            set;
        }

        public Guid? Day0711 {
            get;
            set;
        }

        public Guid? Day0811 {
            get;
            set;
        }

        public Guid? Day0911 {
            get;
            set;
        }

        public Guid? Day1011 {
            get;
            set;
        }

        public Guid? Day1111 {
            get;
            set;
        }

        public Guid? Day1211 {
            get;
            set;
        }

        public Guid? Day1311 {
            get;
            set;
        }

        public Guid? Day1411 {
            get;
            set;
        }

        public Guid? Day1511 {
            get;
            set;
        }

        public Guid? Day1611 {
            get;
            set;
        }

        public Guid? Day1711 {
            get;
            set;
        }

        public Guid? Day1811 {
            get;
            set;
        }

        public Guid? Day1911 {
            get;
            set;
        }

        public Guid? Day2011 {
            get;
            set;
        }

        public Guid? Day2111 {
            get;
            set;
        }

        public Guid? Day2211 {
            get;
            set;
        }

        public Guid? Day2311 {
            get;
            set;
        }

        public Guid? Day2411 {
            get;
            set;
        }

        public Guid? Day2511 {
            get;
            set;
        }

        public Guid? Day2611 {
            get;
            set;
        }

        public Guid? Day2711 {
            get;
            set;
        }

        public Guid? Day2811 {
            get;
            set;
        }

        public Guid? Day2911 {
            get;
            set;
        }

        public Guid? Day3011 {
            get;
            set;
        }

        /// <summary>
        /// December slots run from Day0112 through Day3112, 31 properties. Day3112 is the last of
        /// the 366 day slots: seven months of 31 give 217, four months of 30 give 120, and February
        /// adds 29, so 217 + 120 + 29 = 366.
        /// </summary>
        public Guid? Day0112 {
            get;
            set;
        }

        public Guid? Day0212 {
            get;
            set;
        }

        public Guid? Day0312 {
            get;
            set;
        }

        public Guid? Day0412 {
            get;
            set;
        }

        public Guid? Day0512 {
            get;
            set;
        }

        public Guid? Day0612 {
            get;
            set;
        }

        public Guid? Day0712 {
            get;
            set;
        }

        public Guid? Day0812 {
            get;
            set;
        }

        public Guid? Day0912 {
            get;
            set;
        }

        public Guid? Day1012 {
            get;
            set;
        }

        public Guid? Day1112 {
            get;
            set;
        }

        public Guid? Day1212 {
            get;
            set;
        }

        public Guid? Day1312 {
            get;
            set;
        }

        public Guid? Day1412 {
            get;
            set;
        }

        public Guid? Day1512 {
            get;
            set;
        }

        public Guid? Day1612 {
            get;
            set;
        }

        public Guid? Day1712 {
            get;
            set;
        }

        public Guid? Day1812 {
            get;
            set;
        }

        public Guid? Day1912 {
            get;
            set;
        }

        public Guid? Day2012 {
            get;
            set;
        }

        public Guid? Day2112 {
            get;
            set;
        }

        public Guid? Day2212 {
            get;
            set;
        }

        public Guid? Day2312 {
            get;
            set;
        }

        public Guid? Day2412 {
            get;
            set;
        }

        public Guid? Day2512 {
            get;
            set;
        }

        public Guid? Day2612 {
            get;
            set;
        }

        public Guid? Day2712 {
            get;
            set;
        }

        public Guid? Day2812 {
            get;
            set;
        }

        public Guid? Day2912 {
            get;
            set;
        }

        public Guid? Day3012 {
            get;
            set;
        }

        public Guid? Day3112 {
            get;
            set;
        }

        /// <summary>
        /// Compares only Id. A null argument returns false; otherwise the result is
        /// Id.Equals(other.Id), so RoomCategoryId, SourceCodeId, IsClosed, Year and all day slots
        /// are ignored. Two instances with the same Id and different Day0101 values are equal.
        /// </summary>
        public bool Equals(DailyRestrictionsV2DTO other) {
            if (other == null) {
                return false;
            }

            return Id.Equals(other.Id);
        }

        /// <summary>
        /// The as cast yields null for any object that is not a DailyRestrictionsV2DTO or a
        /// subclass of it. That sends the call into the null check above, so it returns false
        /// instead of throwing.
        /// </summary>
        public override bool Equals(object obj) {
            return Equals(obj as DailyRestrictionsV2DTO);
        }

        /// <summary>
        /// Hashes the same value Equals compares, so objects equal by Id always get the same hash
        /// code. Id has to stay unchanged while an instance sits in a hash-based collection;
        /// otherwise it stays filed under the old hash and lookups miss it.
        /// </summary>
        public override int GetHashCode() {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Orders by Id alone, so sorting a list of these yields Id order, not Year or calendar
        /// order. The other argument must not be null, because other.Id is read directly and would
        /// throw NullReferenceException.
        /// </summary>
        public int CompareTo(DailyRestrictionsV2DTO other) {
            return Id.CompareTo(other.Id);
        }
    }
}
