/*
 * Describes one row of an HTML reservation table. Each attribute gives a German column header and
 * its position. CompareTo orders rows by category, then adults, children, package and finally
 * stay.
 */
using DORLELIO.Shared.Core.Models.Templates;
using System;

namespace DORLELIO.WebAPI.ReservationModule.Shared.Models.Reservation
{
    public class ReservationTableTemplate
    {
        [HtmlTableColumn("Zimmernummer", 1)]
        public string RoomNumber { get; set; }
        [HtmlTableColumn("Kategorie", 2)]
        public string Category { get; set; }
        [HtmlTableColumn("Erwachsene", 3)]
        public int Adults { get; set; }
        [HtmlTableColumn("Kinder", 4)]
        public int Children { get; set; }
        [HtmlTableColumn("Aufenthalt", 5)]
        public string Stay { get; set; }
        [HtmlTableColumn("Paket", 6)]
        public string Package { get; set; }
        [HtmlTableColumn("Tagespreis", 7)]
        public string PricePerDay { get; set; }

        /// <summary>
        /// Each key is compared only when the earlier keys are equal. A string key that is null on
        /// either side counts as equal, so the comparison falls through to the next key. For
        /// example, two rows in the same category with 2 and 3 adults give a negative result, which
        /// puts the 2-adult row first. The string comparisons use the current culture, and other
        /// must not be null.
        /// </summary>
        public int CompareTo(ReservationTableTemplate other)
        {
            var categoryResult = Category != null && other.Category != null
        ? Category.CompareTo(other.Category)
        : 0;

            if (categoryResult != 0)
            {
                return categoryResult;
            }

            var adultsResult = Adults.CompareTo(other.Adults);
            if (adultsResult != 0)
            {
                return adultsResult;
            }

            var childrenResult = Children.CompareTo(other.Children);
            if (childrenResult != 0)
            {
                return childrenResult;
            }

            var packageResult = Package != null && other.Package != null
? Package.CompareTo(other.Package)
: 0;

            if (packageResult != 0)
            {
                return packageResult;
            }
            // Vergleich des "Stay"-Felds
            return Stay != null && other.Stay != null
                ? Stay.CompareTo(other.Stay)
                : 0;
        }

    }
}
