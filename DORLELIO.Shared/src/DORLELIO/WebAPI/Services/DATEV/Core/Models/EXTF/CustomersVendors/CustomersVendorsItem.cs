/*
 * Holds one customer or vendor master record as flat properties and turns it into a single
 * semicolon-separated line whose columns follow HeaderRow. Each property carries an Order position
 * and data-annotation limits. These limits are checked only when a validator runs over the object.
 * ToString writes values in the fixed sequence of its own statements and does not read the Order
 * values. Up to ten bank connections live in one list that ToString spreads over three places:
 * slots 1–5 after the contact fields, slots 6–10 after the invoice address, and their mandate
 * references in ten columns after the insolvency flag. Every value passes through an ExtfHelper
 * conversion chosen by its type, some with a format pattern.
 */
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.WebAPI.Services.DATEV.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.WebAPI.Services.DATEV.Core.Models.EXTF.CustomersVendors
{
    /// <summary>
    /// Properties are declared in column order. The gaps in the Order numbers (41–95 and 165–219)
    /// are the bank blocks that ToString builds from BankVerbindungen, not from properties of this
    /// class. Because ToString hard-codes its sequence, adding or moving a property means editing
    /// HeaderRow, the Order value and the matching list.Add call together.
    /// </summary>
    public class CustomersVendorsItem
    {
        /// <summary>
        /// Column titles in the same sequence ToString writes values, joined with the same
        /// separator. Every bank block appears ten times with eleven titles each, including its own
        /// "Leerfeld". Further "Leerfeld" titles mark the reserved columns backed by Reserviert_96
        /// and Reserviert_134.
        /// </summary>
        public const string HeaderRow = @"Konto;Name (Adressattyp Unternehmen);Unternehmensgegenstand;Name (Adressattyp natürl. Person);Vorname (Adressattyp natürl. Person);Name (Adressattyp keine Angabe);Adressatentyp;Kurzbezeichnung;EU-Mitgliedstaat;EU-UStID;Anrede;Titel/Akad. Grad;Adelstitel;Namensvorsatz;Adressart;Straße;Postfach;Postleitzahl;Ort;Land;Versandzusatz;Adresszusatz;Abweichende Anrede;Abw. Zustellbezeichnung 1;Abw. Zustellbezeichnung 2;Kennz. Korrespondenzadresse;Adresse Gültig von;Adresse Gültig bis;Telefon;Bemerkung (Telefon);Telefon Geschäftsleitung;Bemerkung (Telefon GL);E-Mail;Bemerkung (E-Mail);Internet;Bemerkung (Internet);Fax;Bemerkung (Fax);Sonstige;Bemerkung (Sonstige);Bankleitzahl 1;Bankbezeichnung 1;Bankkontonummer 1;Länderkennzeichen 1;IBAN-Nr. 1;Leerfeld;SWIFT-Code 1;Abw. Kontoinhaber 1;Kennz. Hauptbankverb. 1;Bankverb 1 Gültig von;Bankverb 1 Gültig bis;Bankleitzahl 2;Bankbezeichnung 2;Bankkontonummer 2;Länderkennzeichen 2;IBAN-Nr. 2;Leerfeld;SWIFT-Code 2;Abw. Kontoinhaber 2;Kennz. Hauptbankverb. 2;Bankverb 2 Gültig von;Bankverb 2 Gültig bis;Bankleitzahl 3;Bankbezeichnung 3;Bankkontonummer 3;Länderkennzeichen 3;IBAN-Nr. 3;Leerfeld;SWIFT-Code 3;Abw. Kontoinhaber 3;Kennz. Hauptbankverb. 3;Bankverb 3 Gültig von;Bankverb 3 Gültig bis;Bankleitzahl 4;Bankbezeichnung 4;Bankkontonummer 4;Länderkennzeichen 4;IBAN-Nr. 4;Leerfeld;SWIFT-Code 4;Abw. Kontoinhaber 4;Kennz. Hauptbankverb. 4;Bankverb 4 Gültig von;Bankverb 4 Gültig bis;Bankleitzahl 5;Bankbezeichnung 5;Bankkontonummer 5;Länderkennzeichen 5;IBAN-Nr. 5;Leerfeld;SWIFT-Code 5;Abw. Kontoinhaber 5;Kennz. Hauptbankverb. 5;Bankverb 5 Gültig von;Bankverb 5 Gültig bis;Leerfeld;Briefanrede;Grußformel;Kundennummer;Steuernummer;Sprache;Ansprechpartner;Vertreter;Sachbearbeiter;Diverse-Konto;Ausgabeziel;Währungssteuerung;Kreditlimit (Debitor);Zahlungsbedingung;Fälligkeit in Tagen (Debitor);Skonto in Prozent (Debitor);Kreditoren-Ziel 1 (Tage);Kreditoren-Skonto 1 (%);Kreditoren-Ziel 2 (Tage);Kreditoren-Skonto 2 (%);Kreditoren-Ziel 3 Brutto (Tage);Kreditoren-Ziel 4 (Tage);Kreditoren-Skonto 4 (%);Kreditoren-Ziel 5 (Tage);Kreditoren-Skonto 5 (%);Mahnung;Kontoauszug;Mahntext 1;Mahntext 2;Mahntext 3;Kontoauszugstext;Mahnlimit Betrag;Mahnlimit %;Zinsberechnung;Mahnzinssatz 1;Mahnzinssatz 2;Mahnzinssatz 3;Lastschrift;Leerfeld;Mandantenbank;Zahlungsträger;Indiv. Feld 1;Indiv. Feld 2;Indiv. Feld 3;Indiv. Feld 4;Indiv. Feld 5;Indiv. Feld 6;Indiv. Feld 7;Indiv. Feld 8;Indiv. Feld 9;Indiv. Feld 10;Indiv. Feld 11;Indiv. Feld 12;Indiv. Feld 13;Indiv. Feld 14;Indiv. Feld 15;Abweichende Anrede (Rechnungsadresse);Adressart (Rechnungsadresse);Straße (Rechnungsadresse);Postfach (Rechnungsadresse);Postleitzahl (Rechnungsadresse);Ort (Rechnungsadresse);Land (Rechnungsadresse);Versandzusatz (Rechnungsadresse);Adresszusatz (Rechnungsadresse);Abw. Zustellbezeichnung 1 (Rechnungsadresse);Abw. Zustellbezeichnung 2 (Rechnungsadresse);Adresse Gültig von (Rechnungsadresse);Adresse Gültig bis (Rechnungsadresse);Bankleitzahl 6;Bankbezeichnung 6;Bankkontonummer 6;Länderkennzeichen 6;IBAN-Nr. 6;Leerfeld;SWIFT-Code 6;Abw. Kontoinhaber 6;Kennz. Hauptbankverb. 6;Bankverb 6 Gültig von;Bankverb 6 Gültig bis;Bankleitzahl 7;Bankbezeichnung 7;Bankkontonummer 7;Länderkennzeichen 7;IBAN-Nr. 7;Leerfeld;SWIFT-Code 7;Abw. Kontoinhaber 7;Kennz. Hauptbankverb. 7;Bankverb 7 Gültig von;Bankverb 7 Gültig bis;Bankleitzahl 8;Bankbezeichnung 8;Bankkontonummer 8;Länderkennzeichen 8;IBAN-Nr. 8;Leerfeld;SWIFT-Code 8;Abw. Kontoinhaber 8;Kennz. Hauptbankverb. 8;Bankverb 8 Gültig von;Bankverb 8 Gültig bis;Bankleitzahl 9;Bankbezeichnung 9;Bankkontonummer 9;Länderkennzeichen 9;IBAN-Nr. 9;Leerfeld;SWIFT-Code 9;Abw. Kontoinhaber 9;Kennz. Hauptbankverb. 9;Bankverb 9 Gültig von;Bankverb 9 Gültig bis;Bankleitzahl 10;Bankbezeichnung 10;Bankkontonummer 10;Länderkennzeichen 10;IBAN-Nr. 10;Leerfeld;SWIFT-Code 10;Abw. Kontoinhaber 10;Kennz. Hauptbankverb. 10;Bankverb 10 Gültig von;Bankverb 10 Gültig bis;Nummer Fremdsystem;Insolvent;SEPA-Mandatsreferenz 1;SEPA-Mandatsreferenz 2;SEPA-Mandatsreferenz 3;SEPA-Mandatsreferenz 4;SEPA-Mandatsreferenz 5;SEPA-Mandatsreferenz 6;SEPA-Mandatsreferenz 7;SEPA-Mandatsreferenz 8;SEPA-Mandatsreferenz 9;SEPA-Mandatsreferenz 10;Verknüpftes OPOS-Konto;Mahnsperre bis;Lastschriftsperre bis;Zahlungssperre bis;Gebührenberechnung;Mahngebühr 1;Mahngebühr 2;Mahngebühr 3;Pauschalenberechnung;Verzugspauschale 1;Verzugspauschale 2;Verzugspauschale 3;Alternativer Suchname;Status;Anschrift manuell geändert (Korrespondenzadresse);Anschrift individuell (Korrespondenzadresse);Anschrift manuell geändert (Rechnungsadresse);Anschrift individuell (Rechnungsadresse);Fristberechnung bei Debitor;Mahnfrist 1;Mahnfrist 2;Mahnfrist 3;Letzte Frist";

        /// <summary>
        /// Konto is the only property marked Required, and it defaults to an empty string rather
        /// than null. DataAnnotations rejects empty strings for Required by default, so a freshly
        /// created item fails validation until a 5- to 9-character account is set. StringLength
        /// would also reject a 4-character value.
        /// </summary>
        [Required]
        [Order(1), StringLength(9, MinimumLength = 5)]
        public string Konto { get; set; } = "";

        /// <summary>
        /// String properties without an initializer start as null. A null value passes both
        /// StringLength and Range in DataAnnotations, so every one of them is optional under
        /// validation and only its length is limited.
        /// </summary>
        [Order(2), StringLength(50)]
        public string NameUnternehmen { get; set; }

        [Order(3), StringLength(50)]
        public string Unternehmensgegenstand { get; set; }

        [Order(4), StringLength(30)]
        public string NameNatuerlPerson { get; set; }

        [Order(5), StringLength(30)]
        public string VornameNatuerlPerson { get; set; }

        [Order(6), StringLength(50)]
        public string NameKeineAngabe { get; set; }

        /// <summary>
        /// A single character at most. Validation accepts any one-character string, not only
        /// specific codes.
        /// </summary>
        [Order(7), StringLength(1)]
        public string Adressatentyp { get; set; }

        [Order(8), StringLength(15)]
        public string Kurzbezeichnung { get; set; }

        [Order(9), StringLength(2)]
        public string EUMitgliedstaat { get; set; }

        [Order(10), StringLength(13)]
        public string UstID { get; set; }

        [Order(11), StringLength(30)]
        public string Anrede { get; set; }

        [Order(12), StringLength(25)]
        public string Titel { get; set; }

        [Order(13), StringLength(15)]
        public string Adelstitel { get; set; }

        [Order(14), StringLength(14)]
        public string Namensvorsatz { get; set; }

        /// <summary>
        /// Starts as "STR", so this column is filled even when no street is set. Set it to null or
        /// "" explicitly if the column must stay blank.
        /// </summary>
        [Order(15), StringLength(3)]
        public string Adressart { get; set; } = "STR";

        [Order(16), StringLength(36)]
        public string Strasse { get; set; }

        [Order(17), StringLength(10)]
        public string Postfach { get; set; }

        [Order(18), StringLength(10)]
        public string Plz { get; set; }

        [Order(19), StringLength(30)]
        public string Ort { get; set; }

        [Order(20), StringLength(2)]
        public string Land { get; set; }

        [Order(21), StringLength(50)]
        public string Versandzusatz { get; set; }

        [Order(22), StringLength(36)]
        public string Adresszusatz { get; set; }

        [Order(23), StringLength(30)]
        public string AbweichendeAnrede { get; set; }

        [Order(24), StringLength(50)]
        public string AbweichendeZustellbezeichnung1 { get; set; }

        [Order(25), StringLength(36)]
        public string AbweichendeZustellbezeichnung2 { get; set; }

        /// <summary>
        /// With Range(1, 1) the only value that passes validation is 1. Null leaves the flag unset,
        /// which IntToString receives as a null.
        /// </summary>
        [Order(26), Range(1, 1)]      // 1 = Adresse ist Kreditoren-Korrespondenzadresse)
        public int? KennzKorrespondenzAdresse { get; set; }

        /// <summary>
        /// Stored as DateOnly and written by ToString with the pattern "ddMMyyyy". That gives eight
        /// digits, with day, month and four-digit year and no separators.
        /// </summary>
        [Order(27)]                 // TTMMJJJJ
        public DateOnly? AdresseGueltigVon { get; set; }

        [Order(28)]                 // TTMMJJJJ
        public DateOnly? AdresseGueltigBis { get; set; }

        [Order(29), StringLength(60)]
        public string Telefon { get; set; }

        [Order(30), StringLength(40)]
        public string TelefonBemerkung { get; set; }

        [Order(31), StringLength(60)]
        public string TelefonGL { get; set; }

        [Order(32), StringLength(40)]
        public string TelefonGLBemerkung { get; set; }

        [Order(33), StringLength(60)]
        public string EMail { get; set; }

        [Order(34), StringLength(40)]
        public string EMailBemerkung { get; set; }

        [Order(35), StringLength(60)]
        public string Internet { get; set; }

        [Order(36), StringLength(40)]
        public string InternetBemerkung { get; set; }

        [Order(37), StringLength(60)]
        public string Fax { get; set; }

        [Order(38), StringLength(40)]
        public string FaxBemerkung { get; set; }

        [Order(39), StringLength(60)]
        public string Sonstige { get; set; }

        [Order(40), StringLength(40)]
        public string SonstigeBemerkung { get; set; }

        /// <summary>
        /// Backing field for BankVerbindungen. It stays null until the getter first runs or the
        /// setter assigns a list.
        /// </summary>
        private List<BankVerbindung> bankVerbindungen;
        /// <summary>
        /// Ordered bank connections. Index 0–4 feed the first five bank blocks, index 5–9 the
        /// second five, and index 0–9 also the ten mandate-reference columns. Entries beyond index
        /// 9 are never written by ToString.
        /// </summary>
        public List<BankVerbindung> BankVerbindungen
        {
            get
            {
                // Covers both a never-touched instance and one whose setter was given null.
                // Callers can therefore call Add or read Count without a null check.
                if (bankVerbindungen == null)
                {
                    bankVerbindungen = new List<BankVerbindung> { };
                }
                return bankVerbindungen;
            }
            set
            {
                // Stores the caller's list reference itself. Later changes the caller makes to
                // that list therefore appear in ToString output. Assigning null does not stick
                // past the next get, which replaces it with an empty list.
                bankVerbindungen = value;
            }
        }

        /// <summary>
        /// Column 96, titled "Leerfeld" in HeaderRow. It is written right after the fifth bank
        /// block, which is why its Order jumps from 40 to 96.
        /// </summary>
        [Order(96), StringLength(3)]
        public string Reserviert_96 { get; set; }

        [Order(97), StringLength(100)]
        public string Briefanrede { get; set; }

        [Order(98), StringLength(50)]
        public string Grussformel { get; set; }

        [Order(99), StringLength(15)]
        public string Kundennummer { get; set; }

        [Order(100), StringLength(20)]
        public string Steuernummer { get; set; }

        /// <summary>
        /// Range(1, 19) limits the language code under validation. Zero, negatives and values above
        /// 19 are rejected, while null passes.
        /// </summary>
        [Order(101), Range(1, 19)]       // 1=deutsch; 2=englisch; 3=französisch; ...
        public int? Sprache { get; set; }

        [Order(102), StringLength(40)]
        public string Ansprechpartner { get; set; }

        [Order(103), StringLength(40)]
        public string Vertreter { get; set; }

        [Order(104), StringLength(40)]
        public string Sachbearbeiter { get; set; }

        /// <summary>
        /// Nullable bool, so null, false and true reach BoolToString as three distinct inputs.
        /// </summary>
        [Order(105)]
        public bool? DiverseKonto { get; set; }

        /// <summary>
        /// Has no Range attribute, so validation accepts any int here. Only the listed codes in the
        /// comment describe intended values.
        /// </summary>
        [Order(106)]                // 0=Postausgang; 1=E-Mail; 2=Fax; 3=Email&Fax; 4=EDI; ...
        public int? Ausgabeziel { get; set; }

        [Order(107)]                // 0=Konto in EUR; 1=Konto nach Kontowährung; 2=Konto in Fremdwährung
        public int? WährungsSteuerung { get; set; }

        /// <summary>
        /// The Range uses double bounds on a long. DataAnnotations converts the value for
        /// comparison, so validation rejects anything above ten nines or below zero. ToString
        /// writes it with the grouping pattern "#,##0".
        /// </summary>
        [Order(108), Range(0.0, 9999999999.0)]
        public long? DebitorKreditlimit { get; set; }

        [Order(109), Range(1, 999)]
        public int? Zahlungsbedingung { get; set; }

        [Order(110), Range(1, 999)]
        public int? DebitorFälligkeitInTagen { get; set; }

        /// <summary>
        /// Decimal checked against double bounds. 99.99 passes and 100 fails validation. ToString
        /// writes it with two decimals via "0.00", so 2.5 is written as 2.50 if the helper applies
        /// the pattern as a .NET format.
        /// </summary>
        [Order(111), Range(0.0, 99.99)]     //  bis 99,99 %
        public decimal? DebitorSkontoProzent { get; set; }

        [Order(112), Range(0, 99)]

        public int? Kreditoren1Ziel { get; set; }   // Skontofrist Kreditor 1 in Tagen

        [Order(113), Range(0.0, 99.99)]     //  bis 99,99 %
        public decimal? Kreditoren1SkontoProzent { get; set; }

        [Order(114), Range(0, 99)]
        public int? Kreditoren2Ziel { get; set; }   // Skontofrist Kreditor 2 in Tagen

        [Order(115), Range(0.0, 99.99)]     //  bis 99,99 %
        public decimal? Kreditoren2SkontoProzent { get; set; }

        /// <summary>
        /// Slot 3 has only a net-days column and no discount percentage. So the sequence in
        /// ToString goes Ziel 3 Brutto straight to Ziel 4, matching HeaderRow. Its Range allows up
        /// to 999, unlike the 0–99 of the other Ziel slots.
        /// </summary>
        [Order(116), Range(0, 999)]
        public int? Kreditoren3ZielBrutto { get; set; }   // Zahlungsfrist Kreditor in Tagen

        [Order(117), Range(0, 99)]
        public int? Kreditoren4Ziel { get; set; }   // Skontofrist Kreditor 4 in Tagen

        [Order(118), Range(0.0, 99.99)]     //  bis 99,99 %
        public decimal? Kreditoren4SkontoProzent { get; set; }

        [Order(119), Range(0, 99)]
        public int? Kreditoren5Ziel { get; set; }   // Skontofrist Kreditor 5 in Tagen

        [Order(120), Range(0.0, 99.99)]     //  bis 99,99 %
        public decimal? Kreditoren5SkontoProzent { get; set; }

        /// <summary>
        /// Range(0, 9) admits the whole digit range under validation, not just the codes listed in
        /// the trailing comment.
        /// </summary>
        [Order(121), Range(0, 9)]
        public int? Mahnung { get; set; }           // Adressatengruppe Mahnung; 0=Normalmahnung; 1=Erste Mahnung; 2=Zweite Mahnung; 3=Dritte Mahnung; 4=Letzte Mahnung; 5=Letzte Mahnung 2; 6=Keine Mahnung

        [Order(122), Range(1, 9)]   // Adressatengruppe für Kontoauszug
        public int? Kontoauszug { get; set; }       // 1=Normal; 2=Rechnungsadresse; 3=Adresshaltertext; 4=Geldwäsche

        [Order(123), Range(1, 9)]   // 0 bis 9 (alter Mahntext)
        public int? Mahntext1 { get; set; }     // Auswertung in jedem Mahnlauf

        [Order(123), Range(1, 9)]
        public int? Mahntext2 { get; set; }     // Auswertung in der 2. Mahnung

        [Order(123), Range(1, 9)]
        public int? Mahntext3 { get; set; }     // Auswertung in der 3. Mahnung


        [Order(126), Range(1, 9)]   // 1=Standard; 2=Geldwäsche; 3=Neues Geschäftszentrum
        public int? Kontoauszugstext { get; set; }

        /// <summary>
        /// Upper bound of 99999.99 under validation. Written with "#,##0.00", so the amount gets a
        /// group separator as well as two decimals.
        /// </summary>
        [Order(127), Range(0.0, 99999.99)]   // max 99999,99 EUR
        public decimal? MahnlimitBetrag { get; set; }

        [Order(128), Range(0.0, 99.99)]     // max. 99,99 %
        public decimal? MahnlimitProzent { get; set; }

        /// <summary>
        /// Validation allows 0–9 in full, although the comment names only some of those codes.
        /// </summary>
        [Order(129), Range(0, 9)]       // 0=keine Berechnung; 1=letzte normale Mahnung für Zinsberechnung; 2=letzte normale Mahnung offene Posten für Zinsberechnung; 9=Sonstiges
        public int? Zinsberechnung { get; set; }

        [Order(130), Range(0.0, 99.99)]
        public decimal? Mahnzinssatz1 { get; set; }

        [Order(131), Range(0.0, 99.99)]
        public decimal? Mahnzinssatz2 { get; set; }

        [Order(132), Range(0.0, 99.99)]
        public decimal? Mahnzinssatz3 { get; set; }

        /// <summary>
        /// One character at most, like Zahlungstraeger and Reserviert_134.
        /// </summary>
        [Order(133), StringLength(1)]
        public string Lastschrift { get; set; }

        /// <summary>
        /// Column 134, a second reserved "Leerfeld" column that sits between Lastschrift and
        /// MandantenBank in HeaderRow.
        /// </summary>
        [Order(134), StringLength(1)]
        public string Reserviert_134 { get; set; }

        [Order(135), Range(0, 9999)]
        public int? MandantenBank { get; set; }    // Standardwert ist 1

        [Order(136), StringLength(1)]   // Standardwert ist blank
        public string Zahlungstraeger { get; set; }

        /// <summary>
        /// Fifteen free-text columns of up to 40 characters each, written in ascending order as
        /// columns 137–151.
        /// </summary>
        [Order(137), StringLength(40)]
        public string IndividuellesFeld01 { get; set; }

        [Order(138), StringLength(40)]
        public string IndividuellesFeld02 { get; set; }

        [Order(139), StringLength(40)]
        public string IndividuellesFeld03 { get; set; }

        [Order(140), StringLength(40)]
        public string IndividuellesFeld04 { get; set; }

        [Order(141), StringLength(40)]
        public string IndividuellesFeld05 { get; set; }

        [Order(142), StringLength(40)]
        public string IndividuellesFeld06 { get; set; }

        [Order(143), StringLength(40)]
        public string IndividuellesFeld07 { get; set; }

        [Order(144), StringLength(40)]
        public string IndividuellesFeld08 { get; set; }

        [Order(145), StringLength(40)]
        public string IndividuellesFeld09 { get; set; }

        [Order(146), StringLength(40)]
        public string IndividuellesFeld10 { get; set; }

        [Order(147), StringLength(40)]
        public string IndividuellesFeld11 { get; set; }

        [Order(148), StringLength(40)]
        public string IndividuellesFeld12 { get; set; }

        [Order(149), StringLength(40)]
        public string IndividuellesFeld13 { get; set; }

        [Order(150), StringLength(40)]
        public string IndividuellesFeld14 { get; set; }

        [Order(151), StringLength(40)]
        public string IndividuellesFeld15 { get; set; }

        /// <summary>
        /// Columns 152–164 repeat the correspondence-address fields for the invoice address.
        /// Anrede, Postfach and the two Zustellbezeichnung fields keep the same lengths as their
        /// counterparts.
        /// </summary>
        [Order(152), StringLength(30)]
        public string RechnungsAdr_Anrede { get; set; }

        /// <summary>
        /// Also starts as "STR", so the invoice-address type column is non-empty by default even
        /// when no invoice address is used.
        /// </summary>
        [Order(153), StringLength(3)]
        public string RechnungsAdr_Adressart { get; set; } = "STR";

        [Order(154), StringLength(36)]
        public string RechnungsAdr_Strasse { get; set; }

        [Order(155), StringLength(10)]
        public string RechnungsAdr_Postfach { get; set; }

        [Order(156), StringLength(10)]
        public string RechnungsAdr_Plz { get; set; }

        [Order(157), StringLength(30)]
        public string RechnungsAdr_Ort { get; set; }

        [Order(158), StringLength(2)]
        public string RechnungsAdr_Land { get; set; }

        [Order(159), StringLength(50)]
        public string RechnungsAdr_Versandzusatz { get; set; }

        [Order(160), StringLength(36)]
        public string RechnungsAdr_Adresszusatz { get; set; }

        [Order(161), StringLength(50)]
        public string RechnungsAdr_Zustellbezeichnung1 { get; set; }

        [Order(162), StringLength(36)]
        public string RechnungsAdr_Zustellbezeichnung2 { get; set; }

        /// <summary>
        /// Written with "ddMMyyyy", the same eight-digit form as the correspondence-address dates.
        /// </summary>
        [Order(163)]
        public DateOnly? RechnungsAdr_GueltigVon { get; set; }

        [Order(164)]
        public DateOnly? RechnungsAdr_GueltigBis { get; set; }

        /// <summary>
        /// Column 220, written after the second run of five bank blocks fills 165–219.
        /// </summary>
        [Order(220), StringLength(15)]
        public string NummerFremdsystem { get; set; }

        /// <summary>
        /// Nullable bool, so the column can stay unset instead of defaulting to false.
        /// </summary>
        [Order(221)]
        public bool? Insolvent { get; set; }

        [Order(222), StringLength(35)]
        public string SEPA_1_Mandatsreferenz { get; set; }

        [Order(223), StringLength(35)]
        public string SEPA_2_Mandatsreferenz { get; set; }

        [Order(224), StringLength(35)]
        public string SEPA_3_Mandatsreferenz { get; set; }

        [Order(225), StringLength(35)]
        public string SEPA_4_Mandatsreferenz { get; set; }

        [Order(226), StringLength(35)]
        public string SEPA_5_Mandatsreferenz { get; set; }

        [Order(227), StringLength(35)]
        public string SEPA_6_Mandatsreferenz { get; set; }

        [Order(228), StringLength(35)]
        public string SEPA_7_Mandatsreferenz { get; set; }

        [Order(229), StringLength(35)]
        public string SEPA_8_Mandatsreferenz { get; set; }

        [Order(230), StringLength(35)]
        public string SEPA_9_Mandatsreferenz { get; set; }

        [Order(231), StringLength(35)]
        public string SEPA_10_Mandatsreferenz { get; set; }

        /// <summary>
        /// Limited to 9 characters like Konto, and written with KontoToString rather than
        /// StringToString, the same conversion Konto uses.
        /// </summary>
        [Order(232), StringLength(9)]
        public string Verknüpftes_OPOS_Konto { get; set; }

        /// <summary>
        /// The three block-until dates (233–235) all use "ddMMyyyy" in ToString.
        /// </summary>
        [Order(233)]                // TTMMJJJJ
        public DateOnly? MahnsperreBis { get; set; }

        [Order(234)]                // TTMMJJJJ
        public DateOnly? LastschriftsperreBis { get; set; }

        [Order(235)]                // TTMMJJJJ
        public DateOnly? ZahlungssperreBis { get; set; }

        /// <summary>
        /// Nullable bool written by BoolToString. The fee columns that follow are written whatever
        /// this flag holds.
        /// </summary>
        [Order(236)]                // 1 = Individuelle Berechnung der Verzugspauschale und der Mahngebühren)
        public bool? Gebührenberechnung { get; set; }

        /// <summary>
        /// Each dunning fee is limited to 0–99.99 and written with "0.00", without grouping.
        /// </summary>
        [Order(237), Range(0.0, 99.99)]     //  max. 99,99 EUR
        public decimal? Mahngebuehr1 { get; set; }

        [Order(238), Range(0.0, 99.99)]     //  max. 99,99 EUR
        public decimal? Mahngebuehr2 { get; set; }

        [Order(239), Range(0.0, 99.99)]     //  max. 99,99 EUR
        public decimal? Mahngebuehr3 { get; set; }

        [Order(240)]                // 1 = Individuelle Berechnung der Verzugspauschale und der Mahngebühren)
        public bool? Pauschalenberechnung { get; set; }

        /// <summary>
        /// Limited to 0–999.99 under validation and written with "#,##0.00". A group separator can
        /// therefore only appear for the thousands place, which the Range already excludes.
        /// </summary>
        [Order(241), Range(0.0, 999.99)]    //  max. 999,99 EUR
        public decimal? Verzugspauschale1 { get; set; }

        [Order(242), Range(0.0, 999.99)]    //  max. 999,99 EUR
        public decimal? Verzugspauschale2 { get; set; }

        [Order(243), Range(0.0, 999.99)]    //  max. 999,99 EUR
        public decimal? Verzugspauschale3 { get; set; }

        [Order(244), StringLength(50)]
        public string AlternativerSuchname { get; set; }

        /// <summary>
        /// Validation admits 0–9, each mapped to one status in the comment below.
        /// </summary>
        [Order(245), Range(0, 9)]
        // 0 = normaler Debitor (Status 1)
        // 1 BU-Rückstellung
        // 2 Debitor mit SEPA
        // 3 Debitor mit Mahnsperre
        // 4 Debitor mit Zahlungssperre
        // 5 Debitor mit Lastschriftsperre
        // 6 Debitor ohne Mahnung
        // 7 Debitor an Inkassobüro abgetreten
        // 8 Debitor wegen Insolvenz gesperrt
        // 9 Debitor Anwalt

        public int? Status { get; set; }

        /// <summary>
        /// Range(0, 9) although only 0 and 1 are described, so validation also lets 2–9 through.
        /// </summary>
        [Order(246), Range(0, 9)]
        // 0 = System
        // 1 = Manuell geändert
        public int? KorrespondenzAdr_ManuellGeaendert { get; set; }

        /// <summary>
        /// The longest text column in the record, at 306 characters.
        /// </summary>
        [Order(247), StringLength(306)]
        public string KorrespondenzAdr_Individuell { get; set; }

        [Order(248), Range(0, 9)]
        // 0 = System
        // 1 = Manuell geändert
        public int? RechnungsAdr__ManuellGeaendert { get; set; }

        [Order(249), StringLength(306)]
        public string RechnungsAdr__Individuell { get; set; }

        /// <summary>
        /// Nullable bool, written by BoolToString. The four deadline columns that follow are
        /// emitted regardless of its value.
        /// </summary>
        [Order(250)]                // 1 = aus Standard-Verzugspauschale 20%-Regel ableiten)
        public bool? FristberechnungBeiDebitor { get; set; }

        /// <summary>
        /// Deadlines in days, each 0–999 under validation. Written with IntToString as columns
        /// 251–254.
        /// </summary>
        [Order(251), Range(0, 999)]
        public int? Mahnfrist1 { get; set; }

        [Order(252), Range(0, 999)]
        public int? Mahnfrist2 { get; set; }

        [Order(253), Range(0, 999)]
        public int? Mahnfrist3 { get; set; }

        [Order(254), Range(0, 999)]
        public int? LetzteFrist { get; set; }

        /// <summary>
        /// Builds the row in nine stages: the first 40 columns, five bank blocks, columns 96–164,
        /// five more bank blocks, two single columns, ten mandate references, and columns 232–254
        /// in two runs. It then joins all entries with ";". It reads BankVerbindungen through the
        /// property, so it also works when no list was ever set.
        /// </summary>
        public override string ToString()
        {
            // Columns 1–40: account, names, address, validity dates and contact data. Only Konto
            // uses KontoToString, each string uses StringToString, the flag uses IntToString, and
            // the two dates use "ddMMyyyy".
            var list = new List<string> {
                            ExtfHelper.KontoToString(Konto),
                            ExtfHelper.StringToString(NameUnternehmen),
                            ExtfHelper.StringToString(Unternehmensgegenstand),
                            ExtfHelper.StringToString(NameNatuerlPerson),
                            ExtfHelper.StringToString(VornameNatuerlPerson),
                            ExtfHelper.StringToString(NameKeineAngabe),
                            ExtfHelper.StringToString(Adressatentyp),
                            ExtfHelper.StringToString(Kurzbezeichnung),
                            ExtfHelper.StringToString(EUMitgliedstaat),
                            ExtfHelper.StringToString(UstID),
                            ExtfHelper.StringToString(Anrede),
                            ExtfHelper.StringToString(Titel),
                            ExtfHelper.StringToString(Adelstitel),
                            ExtfHelper.StringToString(Namensvorsatz),
                            ExtfHelper.StringToString(Adressart),
                            ExtfHelper.StringToString(Strasse),
                            ExtfHelper.StringToString(Postfach),
                            ExtfHelper.StringToString(Plz),
                            ExtfHelper.StringToString(Ort),
                            ExtfHelper.StringToString(Land),
                            ExtfHelper.StringToString(Versandzusatz),
                            ExtfHelper.StringToString(Adresszusatz),
                            ExtfHelper.StringToString(AbweichendeAnrede),
                            ExtfHelper.StringToString(AbweichendeZustellbezeichnung1),
                            ExtfHelper.StringToString(AbweichendeZustellbezeichnung2),
                            ExtfHelper.IntToString(KennzKorrespondenzAdresse),
                            ExtfHelper.DateOnlyToString(AdresseGueltigVon, "ddMMyyyy"),
                            ExtfHelper.DateOnlyToString(AdresseGueltigBis, "ddMMyyyy"),
                            ExtfHelper.StringToString(Telefon),
                            ExtfHelper.StringToString(TelefonBemerkung),
                            ExtfHelper.StringToString(TelefonGL),
                            ExtfHelper.StringToString(TelefonGLBemerkung),
                            ExtfHelper.StringToString(EMail),
                            ExtfHelper.StringToString(EMailBemerkung),
                            ExtfHelper.StringToString(Internet),
                            ExtfHelper.StringToString(InternetBemerkung),
                            ExtfHelper.StringToString(Fax),
                            ExtfHelper.StringToString(FaxBemerkung),
                            ExtfHelper.StringToString(Sonstige),
                            ExtfHelper.StringToString(SonstigeBemerkung)
                        };

            // Always emits exactly five blocks, so the columns after them keep fixed positions
            // whatever the list length. For example, with two connections, index 0 and 1 are real
            // and index 2–4 are placeholders. With seven, this loop writes index 0–4 and the later
            // loop writes index 5 and 6.
            for (int i = 0; i < 5; i++)
            {
                if (i < BankVerbindungen.Count)
                {
                    // Each element adds one list entry holding its whole bank block as text.
                    // HeaderRow gives that block eleven columns.
                    list.Add(BankVerbindungen[i].ToString());
                }
                else
                {
                    // A new default BankVerbindung fills an unused slot, so the block is written
                    // in the same shape as a real one, just without data.
                    list.Add(new BankVerbindung().ToString());
                }
            }

            // Starts columns 96–164, which are written strictly in Order sequence up to the
            // invoice-address dates.
            list.Add(ExtfHelper.StringToString(Reserviert_96));  // "Leerfeld";96
            list.Add(ExtfHelper.StringToString(Briefanrede));
            list.Add(ExtfHelper.StringToString(Grussformel));
            list.Add(ExtfHelper.StringToString(Kundennummer));
            list.Add(ExtfHelper.StringToString(Steuernummer));
            list.Add(ExtfHelper.IntToString(Sprache));
            list.Add(ExtfHelper.StringToString(Ansprechpartner));
            list.Add(ExtfHelper.StringToString(Vertreter));
            list.Add(ExtfHelper.StringToString(Sachbearbeiter));
            list.Add(ExtfHelper.BoolToString(DiverseKonto));
            list.Add(ExtfHelper.IntToString(Ausgabeziel));
            list.Add(ExtfHelper.IntToString(WährungsSteuerung));
            // "#,##0" writes the limit without decimals and with group separators, matching the
            // long type of the property.
            list.Add(ExtfHelper.LongToString(DebitorKreditlimit, "#,##0"));
            list.Add(ExtfHelper.IntToString(Zahlungsbedingung));
            list.Add(ExtfHelper.IntToString(DebitorFälligkeitInTagen));
            // Every percentage column from here on uses "0.00", so the value always carries two
            // decimal places.
            list.Add(ExtfHelper.DecimalToString(DebitorSkontoProzent, "0.00"));
            list.Add(ExtfHelper.IntToString(Kreditoren1Ziel));
            list.Add(ExtfHelper.DecimalToString(Kreditoren1SkontoProzent, "0.00"));
            list.Add(ExtfHelper.IntToString(Kreditoren2Ziel));
            list.Add(ExtfHelper.DecimalToString(Kreditoren2SkontoProzent, "0.00"));
            // Kreditoren3ZielBrutto is followed directly by slot 4, because slot 3 has no discount
            // column.
            list.Add(ExtfHelper.IntToString(Kreditoren3ZielBrutto));
            list.Add(ExtfHelper.IntToString(Kreditoren4Ziel));
            list.Add(ExtfHelper.DecimalToString(Kreditoren4SkontoProzent, "0.00"));
            list.Add(ExtfHelper.IntToString(Kreditoren5Ziel));
            list.Add(ExtfHelper.DecimalToString(Kreditoren5SkontoProzent, "0.00"));
            list.Add(ExtfHelper.IntToString(Mahnung));
            list.Add(ExtfHelper.IntToString(Kontoauszug));
            // All three Mahntext values are written unconditionally. A null one still produces its
            // column through IntToString.
            list.Add(ExtfHelper.IntToString(Mahntext1));
            list.Add(ExtfHelper.IntToString(Mahntext2));    // würde man nur ausgeben, wenn Mahntext1 nicht null ist
            list.Add(ExtfHelper.IntToString(Mahntext3));    // würde man nur ausgeben, wenn Mahntext2 nicht null ist
            list.Add(ExtfHelper.IntToString(Kontoauszugstext));

            // The amount limit uses the grouping pattern, while the percentage limit on the next
            // line does not.
            list.Add(ExtfHelper.DecimalToString(MahnlimitBetrag, "#,##0.00"));
            list.Add(ExtfHelper.DecimalToString(MahnlimitProzent, "0.00"));
            list.Add(ExtfHelper.IntToString(Zinsberechnung));
            list.Add(ExtfHelper.DecimalToString(Mahnzinssatz1, "0.00"));
            list.Add(ExtfHelper.DecimalToString(Mahnzinssatz2, "0.00"));
            list.Add(ExtfHelper.DecimalToString(Mahnzinssatz3, "0.00"));
            list.Add(ExtfHelper.StringToString(Lastschrift));
            // Writes the reserved column 134 from its own property, so whatever is set there
            // reaches the output.
            list.Add(ExtfHelper.StringToString(Reserviert_134));
            list.Add(ExtfHelper.IntToString(MandantenBank));
            list.Add(ExtfHelper.StringToString(Zahlungstraeger));
            // Columns 137–151 in the same ascending order as the properties.
            list.Add(ExtfHelper.StringToString(IndividuellesFeld01));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld02));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld03));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld04));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld05));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld06));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld07));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld08));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld09));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld10));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld11));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld12));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld13));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld14));
            list.Add(ExtfHelper.StringToString(IndividuellesFeld15));

            // Columns 152–164, the invoice address. Its two dates close this stage with
            // "ddMMyyyy".
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Anrede));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Adressart));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Strasse));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Postfach));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Plz));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Ort));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Land));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Versandzusatz));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Adresszusatz));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Zustellbezeichnung1));
            list.Add(ExtfHelper.StringToString(RechnungsAdr_Zustellbezeichnung2));
            list.Add(ExtfHelper.DateOnlyToString(RechnungsAdr_GueltigVon, "ddMMyyyy"));
            list.Add(ExtfHelper.DateOnlyToString(RechnungsAdr_GueltigBis, "ddMMyyyy"));                     // 163

            // The second run of bank blocks covers index 5–9 and fills columns 165–219.
            // Placeholders again keep the positions when fewer than ten connections exist.
            for (int i = 5; i < 10; i++)
            {
                if (i < BankVerbindungen.Count)
                {
                    list.Add(BankVerbindungen[i].ToString());
                }
                else
                {
                    list.Add(new BankVerbindung().ToString());
                }
            }

            // Columns 220 and 221 come right after the tenth bank block.
            list.Add(ExtfHelper.StringToString(NummerFremdsystem));
            list.Add(ExtfHelper.BoolToString(Insolvent));

            // Columns 222–231 come from the SepaMandatsreferenz of each bank connection, slot i
            // feeding column 222 + i. A connection's reference therefore lands in the same
            // position as the connection itself.
            for (int i = 0; i < 10; i++)
            {
                if (i < BankVerbindungen.Count)
                {
                    list.Add(ExtfHelper.StringToString(BankVerbindungen[i].SepaMandatsreferenz));
                }
                else
                {
                    // Passes null for missing connections, so the mandate run always adds ten
                    // entries, whatever text StringToString produces for null.
                    list.Add(ExtfHelper.StringToString(null));
                }
            }

            // Column 232 uses KontoToString like Konto, then the three "ddMMyyyy" block dates fill
            // 233–235.
            list.Add(ExtfHelper.KontoToString(Verknüpftes_OPOS_Konto));
            list.Add(ExtfHelper.DateOnlyToString(MahnsperreBis, "ddMMyyyy"));
            list.Add(ExtfHelper.DateOnlyToString(LastschriftsperreBis, "ddMMyyyy"));
            list.Add(ExtfHelper.DateOnlyToString(ZahlungssperreBis, "ddMMyyyy"));
            list.Add(ExtfHelper.BoolToString(Gebührenberechnung));

            // Fees use "0.00" while the lump sums below use "#,##0.00". Keep the patterns paired
            // with their columns when editing.
            list.Add(ExtfHelper.DecimalToString(Mahngebuehr1, "0.00"));
            list.Add(ExtfHelper.DecimalToString(Mahngebuehr2, "0.00"));
            list.Add(ExtfHelper.DecimalToString(Mahngebuehr3, "0.00"));
            list.Add(ExtfHelper.BoolToString(Pauschalenberechnung));
            list.Add(ExtfHelper.DecimalToString(Verzugspauschale1, "#,##0.00"));
            list.Add(ExtfHelper.DecimalToString(Verzugspauschale2, "#,##0.00"));
            list.Add(ExtfHelper.DecimalToString(Verzugspauschale3, "#,##0.00"));
            list.Add(ExtfHelper.StringToString(AlternativerSuchname));
            // Columns 245–250: status, the two manual-change flags with their free-text addresses,
            // and the deadline flag.
            list.Add(ExtfHelper.IntToString(Status));
            list.Add(ExtfHelper.IntToString(KorrespondenzAdr_ManuellGeaendert));
            list.Add(ExtfHelper.StringToString(KorrespondenzAdr_Individuell));
            list.Add(ExtfHelper.IntToString(RechnungsAdr__ManuellGeaendert));
            list.Add(ExtfHelper.StringToString(RechnungsAdr__Individuell));
            list.Add(ExtfHelper.BoolToString(FristberechnungBeiDebitor));
            // The four deadlines close the row as columns 251–254, the last Order values declared.
            list.Add(ExtfHelper.IntToString(Mahnfrist1));
            list.Add(ExtfHelper.IntToString(Mahnfrist2));
            list.Add(ExtfHelper.IntToString(Mahnfrist3));
            list.Add(ExtfHelper.IntToString(LetzteFrist));

            // The list holds 154 entries, ten of them whole bank blocks. At the eleven columns per
            // block that HeaderRow reserves, the row ends at column 254. Join puts separators only
            // between entries, so there is no trailing ";".
            return string.Join(";", list);
        }
    }
}
