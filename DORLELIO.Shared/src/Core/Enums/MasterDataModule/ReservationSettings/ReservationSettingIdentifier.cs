using DORLELIO.Shared.Core.Legacy;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;

/// <summary>
/// Each setting carries a category, a display name and either a string default, a bool default or a
/// rank. The color defaults are six hex digits without a leading '#'. Times default to "16:00" and
/// "10:00", and OptionDuration to "14", stored as strings. The schedule display settings have only
/// a Rank (1 to 4) and no default value. Values follow declaration order, so add new identifiers at
/// the end.
/// </summary>
public enum ReservationSettingIdentifier
{
    /// <summary>
    /// Check-In Zeit
    /// </summary>
    [SettingCategory(ReservationSettingCategory.CheckInOut)]
    [Name("Check-In Zeit")]
    [DefaultStringValue("16:00")]
    CheckInTime,

    /// <summary>
    /// Check-Out Zeit
    /// </summary>
    [SettingCategory(ReservationSettingCategory.CheckInOut)]
    [Name("Check-Out Zeit")]
    [DefaultStringValue("10:00")]
    CheckOutTime,

    /// <summary>
    /// Automatische Dokumente
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationDefaultSettings)]
    [Name("Automatische Dokumente")]
    [DefaultBoolValue(false)]
    AutomaticDocuments,

    /// <summary>
    /// Automatische Rechnung
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationDefaultSettings)]
    [Name("Automatische Rechnung")]
    [DefaultBoolValue(false)]
    AutomaticInvoice,

    /// <summary>
    /// Reservierungsstatus
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationDefaultSettings)]
    [Name("Reservierungsstatus")]
    [DefaultStringValue("Booked")]
    ReservationRoomStatus,

    /// <summary>
    /// Optionsdauer in Tagen
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationDefaultSettings)]
    [Name("Optionsdauer")]
    [DefaultStringValue("14")]
    OptionDuration,

    /// <summary>
    /// Automatisch Besteller auch als Hauptgast anlegen
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationOtherSettings)]
    [Name("Automatisch Besteller als Hauptgast anlegen")]
    [DefaultBoolValue(true)]
    OrdererAsGuest,

    /// <summary>
    /// Alle Mails im BCC-Feld anhängen
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationOtherSettings)]
    [Name("Emails in BCC verschicken")]
    [DefaultBoolValue(false)]
    BCC,

    /// <summary>
    /// E-Mail Adresse für das BCC-Feld der Mails
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationOtherSettings)]
    [Name("BCC-Empfänger")]
    [DefaultStringValue("")]
    BCCEmail,

    /// <summary>
    /// Standard Tage bei der Erstellung von Rechnungen
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationOtherSettings)]
    [Name("Standard-Fälligkeit von Rechnungen")]
    [DefaultStringValue("")]
    StandardInvoiceDate,

    /// <summary>
    /// Zimmernummer wird automatisch vergeben
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationOtherSettings)]
    [Name("Automatische Zimmernummernvergabe")]
    [DefaultBoolValue(false)]
    AutomaticRoomNumber,

    /// <summary>
    /// Zimmernummer wird in der Reservierung als Pflichtfeld angezeigt
    /// </summary>
    [SettingCategory(ReservationSettingCategory.MandatoryField)]
    [Name("Zimmernummer")]
    [DefaultBoolValue(false)]
    RoomNumber,

    /// <summary>
    /// Marketcode wird in der Reservierung als Pflichtfeld angezeigt
    /// </summary>
    [SettingCategory(ReservationSettingCategory.MandatoryField)]
    [Name("Marketcode")]
    [DefaultBoolValue(false)]
    Marketcode,

    /// <summary>
    /// Sourcecode wird in der Reservierung als Pflichtfeld angezeigt
    /// </summary>
    [SettingCategory(ReservationSettingCategory.MandatoryField)]
    [Name("Sourcecode")]
    [DefaultBoolValue(false)]
    Sourcecode,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Angebot
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Angebot")]
    [DefaultStringValue("eabc6d")]
    OfferColor,
    
    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Option
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Option")]
    [DefaultStringValue("e2865f")]
    OptionColor,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Gebucht
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Gebucht")]
    [DefaultStringValue("4c6e8e")]
    BookedColor,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Eingecheckt
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Eingecheckt")]
    [DefaultStringValue("799a6f")]
    CheckedInColor,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Ausgecheckt
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Ausgecheckt")]
    [DefaultStringValue("666666")]
    CheckedOutColor,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Warteliste
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Warteliste")]
    [DefaultStringValue("ab95aa")]
    WaitingListColor,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus Out of Order
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Out of Order")]
    [DefaultStringValue("cf6659")]
    OutOfOrderColor,

    /// <summary>
    /// Speichert die Farbe des Belegungsstatus No Show
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("No Show")]
    [DefaultStringValue("f2f5f7")]
    NoShowColor,

    /// <summary>
    /// Speichert die Farbe des virtuellen Zimmers
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationRoomStatusColor)]
    [Name("Virtuelles Zimmer")]
    [DefaultStringValue("e9abb3")]
    VirtualRoomColor,

    /// <summary>
    /// Soll der SourceCode in der Belegungsmappe angezeigt werden?
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationSchedule)]
    [Name("Zeige SourceCode an")]
    [Rank(1)]
    ShowSourceCode,

    /// <summary>
    /// Soll der MarketCode in der Belegungsmappe angezeigt werden?
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationSchedule)]
    [Name("Zeige MarketCode an")]
    [Rank(2)]
    ShowMarketCode,

    /// <summary>
    /// Soll die Rate in der Belegungsmappe angezeigt werden?
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationSchedule)]
    [Name("Zeige Rate an")]
    [Rank(3)]
    ShowBookedRate,

    /// <summary>
    /// Soll das Package in der Belegungsmappe angezeigt werden?
    /// </summary>
    [SettingCategory(ReservationSettingCategory.ReservationSchedule)]
    [Name("Zeige Paket an")]
    [Rank(4)]
    ShowBookedPackage
}
