/*
 * Kinds of journal entry, most with a German label describing the recorded change. Values are
 * explicit and grouped in ranges: reservation creation below 10, orderer and guarantee in the 20s,
 * reservation data from 30 to 62, room guests, rooms and room options from 70 to 149, then
 * registration form, guest link and no-show, with invoices and payments from 180 to 190. Each
 * group leaves numbers unused, so a member can join its group without changing existing values.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AdminstrationModule.Journals
{
	public enum JournalType
	{
		/// <summary>
		/// No Description; value 0 and the default.
		/// </summary>
		None = 0,
		[Description("Reservierung in Zwischenablage erstellt")]
		ReservationTemporarilyCreated = 1,
		[Description("Reservierung erstellt")]
		ReservationCreated = 2,

		/// <summary>
		/// Orderer assigned, changed and removed take 20 to 22; booking guarantee steps follow at
		/// 23 and 24.
		/// </summary>
		[Description("Besteller zugewiesen")]
		ReservationOrdererAssigned = 20,
		[Description("Adresse des Bestellers bearbeitet")]
		ReservationOrdererChanged = 21,
		[Description("Besteller aus der Reservierung entfernt")]
		ReservationOrdererRemoved = 22,

		[Description("Buchungsgarantie explizit gewährt")]
		ReservationBookingManuallyGuaranted = 23,
		[Description("Kreditkarte für Buchungsgarantie ausgewählt")]
		ReservationBookingGuaranteeSelectedCreditCard = 24,

		[Description("Reservierungsname bearbeitet")]
		ReservationNameChanged = 30,
		[Description("Reservierungsinformationen bearbeitet")]
		ReservationInformationChanged = 31,

		/// <summary>
		/// Automatic documents, payment and invoice take 40, 50 and 60; sending a document by hand
		/// is 41.
		/// </summary>
		[Description("Automatische Dokumente ")]
		ReservationAutomaticDocumentsActivated = 40,
		[Description("Reservierungsdokument manuell versendet")]
		ReservationDocumentSentManually = 41,

		[Description("Automatische Zahlung ")]
		ReservationAutomaticPaymentActivated = 50,
		[Description("Automatische Rechnung ")]
		ReservationAutomaticInvoiceActivated = 60,

		/// <summary>
		/// Market code and source code edits take 61 and 62.
		/// </summary>
		[Description("MarketCode bearbeitet")]
		ReservationMarketCodeChanged = 61,
		[Description("SourceCode bearbeitet")]
		ReservationSourceCodeChanged = 62,

		/// <summary>
		/// Main guest (70 to 72) and other guests (80 to 82) use the same order: assigned, removed,
		/// changed.
		/// </summary>
		[Description("Hauptgast zugewiesen")]
		ReservationRoomMainGuestAssigned = 70,
		[Description("Hauptgast aus der Reservierung entfernt")]
		ReservationRoomMainGuestRemoved = 71,
		[Description("Hauptgast bearbeitet")]
		ReservationRoomMainGuestChanged = 72,

		[Description("Gast zugewiesen")]
		ReservationRoomGuestAssigned = 80,
		[Description("Gast aus der Reservierung entfernt")]
		ReservationRoomGuestRemoved = 81,
		[Description("Gast bearbeitet")]
		ReservationRoomGuestChanged = 82,

		/// <summary>
		/// Room assignment follows the same order at 90 to 92.
		/// </summary>
		[Description("Zimmer zugewiesen")]
		ReservationRoomAssigned = 90,
		[Description("Zimmer aus der Reservierung entfernt")]
		ReservationRoomRemoved = 91,
		[Description("Zimmerzuweisung geändert")]
		ReservationRoomChanged = 92,


		[Description("Schnellbuchungsartikel hinzugefügt")]
		ReservationRoomFastBookingArticleAdded = 100,
		[Description("Schnellbuchungsartikel entfernt")]
		ReservationRoomFastBookingArticleRemoved = 101,

		/// <summary>
		/// No Description; the single option changes at 111 to 116 each have their own member.
		/// </summary>
		ReservationRoomOptionsChanged = 110,
		[Description("Zimmeroption nicht verschiebbar aktiviert/deaktiviert")]
		ReservationRoomOptionNotMovableActive = 111,
		[Description("Zimmeroption Reinigungsintervall bearbeitet")]
		ReservationRoomOptionCleaningIntervalChanged = 112,
		[Description("Zimmeroption Wäschewechselintervall bearbeitet")]
		ReservationRoomOptionLinenChangeIntervalChanged = 113,
		[Description("Zimmeroption geplante Anreisezeit bearbeitet")]
		ReservationRoomOptionPlannedArrivalChanged = 114,
		[Description("Zimmeroption geplante Abreisezeit bearbeitet")]
		ReservationRoomOptionPlannedDepartureChanged = 115,
		[Description("Zimmeroption Farbschema bearbeitet")]
		ReservationRoomOptionThemeChanged = 116,

		[Description("Zimmerinformation bearbeitet")]
		ReservationRoomInformationChanged = 120,

		/// <summary>
		/// No Description, like 110; file added and file removed are 131 and 132.
		/// </summary>
		ReservationRoomFilesChanged = 130,
		[Description("Dokument zum Zimmer hinzugefügt")]
		ReservationRoomFileAdded = 131,
		[Description("Dokument zum Zimmer entfernt")]
		ReservationRoomFileRemoved = 132,

		/// <summary>
		/// Reservation status changes take 140 to 146, one per target status, with 142 recording a
		/// changed option date instead.
		/// </summary>
		[Description("Reservierungsstatus geändert nach Angebot")]
		ReservationRoomStatusOffer = 140,
		[Description("Reservierungsstatus geändert nach Option")]
		ReservationRoomStatusOption = 141,
		[Description("Optionsdatum geändert")]
		ReservationroomStatusOptionDateChanged = 142,
		[Description("Reservierungsstatus geändert nach Buchung")]
		ReservationRoomStatusBooked = 143,
		[Description("Reservierungsstatus geändert nach Eingecheckt")]
		ReservationRoomStatusCheckedIn = 144,
		[Description("Reservierungsstatus geändert nach Ausgecheckt")]
		ReservationRoomStatusCheckedOut = 145,
		[Description("Reservierungsstatus geändert nach Warteliste")]
		ReservationRoomStatusWaitingList = 146,
		/// <summary>
		/// Room status change sits apart at 149, still inside the status range.
		/// </summary>
		[Description("Zimmerstatus geändert")]
		RoomStatusChanged = 149,

		[Description("Meldeschein erstellt")]
		ReservationRoomRegistrationFormCreated = 150,

		[Description("Gästeaccount-Link kopiert")]
		ReservationRoomGetGuestAccountLink = 160,
		[Description("No-Show Status gesetzt")]
		ReservationRoomNoShow = 170,

		/// <summary>
		/// Invoice created and invoiced take 180 and 181; payment executed at 190 is the highest
		/// value.
		/// </summary>
		[Description("Rechnung erstellt")]
		InvoiceCreated = 180,
		[Description("Rechnung fakturiert")]
		InvoiceInvoiced = 181,
		[Description("Zahlung durchgeführt")]
		PaymentExecuted = 190,
    }
}
