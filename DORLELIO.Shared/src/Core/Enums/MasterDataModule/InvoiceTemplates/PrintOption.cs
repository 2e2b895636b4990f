using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.InvoiceTemplates;

/// <summary>
/// Values are implicit in declaration order, from SenderAddressInWindow 0 to FaxNumber 13.
/// Reordering or inserting members changes the meaning of every later number, so add new options at
/// the end.
/// </summary>
public enum PrintOption
{
    /// <summary>
    /// Absenderadresse in einem Brieffenster
    /// </summary>
    [Description("Absenderadresse als Brieffenster")]
    SenderAddressInWindow,
    /// <summary>
    /// Absenderadresse (oberhalb des Rechnungsempfängers)
    /// </summary>
    [Description("Absenderadresse")]
    SenderAddress,
    /// <summary>
    /// Logo in Kopfzeile einfügen
    /// </summary>
    [Description("Logo in Kopfzeile")]
    LogoInHeader,
    /// <summary>
    /// Anreisedatum
    /// </summary>
    [Description("Anreisedatum")]
    ArrivalDate,
    /// <summary>
    /// Abreisedatum
    /// </summary>
    [Description("Abreisedatum")]
    DepartureDate,
    /// <summary>
    /// Reservierungsnummer
    /// </summary>
    [Description("Reservierungsnummer")]
    ReservationNumber,
    /// <summary>
    /// Bearbeiter
    /// </summary>
    [Description("Bearbeiter")]
    Editor,
    /// <summary>
    /// Einleitungstext
    /// </summary>
    [Description("Einleitungstext")]
    IntroText,
    /// <summary>
    /// Zimmernummer
    /// </summary>
    [Description("Zimmernummer")]
    RoomNumber,
    /// <summary>
    /// Gastname
    /// </summary>
    [Description("Gastname")]
    GuestName,
    /// <summary>
    /// Schlusstext
    /// </summary>
    [Description("Schlusstext")]
    FinalText,
    /// <summary>
    /// Text in Fußzeile
    /// </summary>
    [Description("Text in Fußzeile")]
    TextInFooter,
    /// <summary>
    /// Phone Number
    /// </summary>
    [Description("Telefonnummer")]
    PhoneNumber,
    /// <summary>
    /// Fax
    /// </summary>
    [Description("Fax")]
    FaxNumber,
}
