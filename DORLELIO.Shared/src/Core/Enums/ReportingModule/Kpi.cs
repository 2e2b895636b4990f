/*
 * Identifies the reporting key figures. Each member except None carries a German Description and
 * an English DescriptionEN, so a display can choose either language by reading the matching
 * attribute. Values are implicit and follow declaration order, close to alphabetical, from None =
 * 0 through Ab = 1 and Abr = 2 up to Trn = 45. Adding a member anywhere but the end shifts the
 * number of every member after it.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum Kpi
    {
        /// <summary>
        /// Zero is what an unset field holds. Unlike every other member it has no display text.
        /// </summary>
        None = 0,

        [Description("Verfügbare Betten")]
        [DescriptionEN("Available beds")]
        Ab,
        [Description("Durchschnittlicher Umsatz pro Bett")]
        [DescriptionEN("Average bed rate")]
        Abr,
        [Description("Durchschnittliche Aufenthaltsdauer (Nächte)")]
        [DescriptionEN("Average length of stay (nights")]
        Als,
        [Description("Durchschnittliche Vorausbuchungsdauer")]
        [DescriptionEN("Average pre-booking duration")]
        Apd,
        [Description("Verfügbare Zimmer")]
        [DescriptionEN("Available rooms")]
        Ar,
        /// <summary>
        /// Arg and Arn split accommodation revenue into gross and net. Trg and Trn further down
        /// split total revenue the same way.
        /// </summary>
        [Description("Logisumsatz (brutto)")]
        [DescriptionEN("Accommodation revenue (groos)")]
        Arg,
        [Description("Logisumsatz (netto)")]
        [DescriptionEN("Accommodation revenue (net)")]
        Arn,
        [Description("Durchschnittlicher Zimmerpreis")]
        [DescriptionEN("Average room rate")]
        Arr,
        /// <summary>
        /// Members ending in B and R, such as ArrB and ArrR, report the same figure counted in beds
        /// and in rooms, as their descriptions show.
        /// </summary>
        [Description("Anreisen (Betten)")]
        [DescriptionEN("Arrivals (beds)")]
        ArrB,
        [Description("Anreisen (Zimmer)")]
        [DescriptionEN("Arrivals (rooms)")]
        ArrR,
        [Description("Bettenauslastung")]
        [DescriptionEN("Bed utilization")]
        Bu,
        [Description("Stornierungen (Betten)")]
        [DescriptionEN("Cancellations (beds)")]
        CanB,
        [Description("Stornierungen (Zimmer)")]
        [DescriptionEN("Cancellations (rooms)")]
        CanR,
        [Description("Abreisen (Betten)")]
        [DescriptionEN("Departures (beds)")]
        DepB,
        [Description("Abreisen (Zimmer)")]
        [DescriptionEN("Departures (rooms)")]
        DepR,
        [Description("Doppelbelegungsfaktor")]
        [DescriptionEN("Double occupancy factor")]
        Dof,
        /// <summary>
        /// The four int-prefixed members are bed and room totals: one pair with out-of-order units
        /// removed and one raw pair, per their descriptions.
        /// </summary>
        [Description("Alle Betten - OutOfOrder")]
        [DescriptionEN("All beds - OutOfOrder")]
        intAB,
        [Description("Alle Betten")]
        [DescriptionEN("All beds raw")]
        intABRw,
        [Description("Alle Zimmer - OutOfOrder")]
        [DescriptionEN("All rooms - OutOfOrder")]
        intAR,
        [Description("Alle Zimmer")]
        [DescriptionEN("All rooms raw")]
        intARRw,
        [Description("Anzahl Erwachsene")]
        [DescriptionEN("Number of adults")]
        Noa,
        [Description("Anzahl Kinder")]
        [DescriptionEN("Number of children")]
        Noc,
        [Description("NoShow (Betten)")]
        [DescriptionEN("NoShow (beds)")]
        NsB,
        [Description("NoShow (Zimmer)")]
        [DescriptionEN("NoShow (rooms)")]
        NsR,
        /// <summary>
        /// Ob and Or are counts, while Obp and Orp express the same occupancy as a percentage.
        /// </summary>
        [Description("Belegte Betten (Bednights")]
        [DescriptionEN("Occupied beds")]
        Ob,
        [Description("Belegte Betten (Prozent)")]
        [DescriptionEN("Occupied beds percentage")]
        Obp,
        [Description("Belegte Zimmer")]
        [DescriptionEN("Occupied rooms")]
        Or,
        [Description("Belegte Zimmer (Prozent)")]
        [DescriptionEN("Occupied rooms percentage")]
        Orp,
        /// <summary>
        /// The descriptions show the last letters of this family choosing the basis: d or i for
        /// delivery or invoice date, then g or n for gross or net. RAtin is therefore net article
        /// revenue by invoice date. The RPGt and RPt groups below repeat this four-way pattern for
        /// product groups and packages.
        /// </summary>
        [Description("Umsatz Artikel gesamt brutto (Leistungsdatum)")]
        [DescriptionEN("Revenue Article total gross (delivery Date)")]
        RAtdg,
        [Description("Umsatz Artikel gesamt netto (Leistungsdatum)")]
        [DescriptionEN("Revenue Article total net (delivery Date)")]
        RAtdn,
        [Description("Umsatz Artikel gesamt brutto (Rechnungsdatum)")]
        [DescriptionEN("Revenue Article total gross (invoice Date)")]
        RAtig,
        [Description("Umsatz Artikel gesamt netto (Rechnungsdatum)")]
        [DescriptionEN("Revenue Article total net (invoice Date)")]
        RAtin,
        /// <summary>
        /// Rev's description names accommodation revenue without the gross or net qualifier that
        /// Arg and Arn carry.
        /// </summary>
        [Description("Logisumsatz")]
        [DescriptionEN("Revenue")]
        Rev,
        [Description("Umsatz pro freiem Zimmer")]
        [DescriptionEN("Revenue per available room")]
        RevPar,
        [Description("Umsatz Warengruppe gesamt brutto (Leistungsdatum)")]
        [DescriptionEN("Revenue product group total gross (delivery Date)")]
        RPGtdg,
        [Description("Umsatz Warengruppe gesamt netto (Leistungsdatum)")]
        [DescriptionEN("Revenue product group total net (delivery Date)")]
        RPGtdn,
        [Description("Umsatz Warengruppe gesamt brutto (Rechnungsdatum)")]
        [DescriptionEN("Revenue product group total gross (invoice Date)")]
        RPGtig,
        [Description("Umsatz Warengruppe gesamt netto (Rechnungsdatum)")]
        [DescriptionEN("Revenue product group total net (invoice Date)")]
        RPGtin,
        [Description("Umsatz Paket gesamt brutto (Leistungsdatum)")]
        [DescriptionEN("Revenue package total gross (delivery Date)")]
        RPtdg,
        [Description("Umsatz Paket gesamt netto (Leistungsdatum)")]
        [DescriptionEN("Revenue package total net (delivery Date)")]
        RPtdn,
        [Description("Umsatz Paket gesamt brutto (Rechnungsdatum)")]
        [DescriptionEN("Revenue package total gross (invoice Date)")]
        RPtig,
        [Description("Umsatz Paket gesamt netto (Rechnungsdatum)")]
        [DescriptionEN("Revenue package total net (invoice Date)")]
        RPtin,
        /// <summary>
        /// Ru and Bu, earlier, are the utilization figures for rooms and beds.
        /// </summary>
        [Description("Zimmerauslastung")]
        [DescriptionEN("Room utilization")]
        Ru,
        [Description("Gesamtumsatz (brutto)")]
        [DescriptionEN("Total revenue (gross)")]
        Trg,
        [Description("Gesamtumsatz (netto)")]
        [DescriptionEN("Total revenue (net)")]
        Trn,
    }
}
