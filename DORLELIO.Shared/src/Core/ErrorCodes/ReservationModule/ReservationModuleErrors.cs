/*
 * Reservation error codes numbered 1001 to 1058 without gaps, each with a German user-facing
 * message in a Description attribute. The codes fall into groups: lookups that find nothing, and
 * status rules for check-in, check-out, deletion and billing. Further groups cover limits on
 * guests and room assignment, missing input when saving, and matching key cards to reservations.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.ReservationModule
{
    public enum ReservationModuleErrors
    {
        [Description("Reservierung konnte nicht gefunden werden.")]
        ReservationNotFound = 1001,

        [Description("Keine zugeordnete Rechnung gefunden.")]
        ReservationInvoiceNotFound = 1002,

        /// <summary>
        /// Raised for a stay whose departure lies before its arrival.
        /// </summary>
        [Description("Abreise darf nicht vor Ankunft liegen.")]
        DepartureCannotBeEarlierThanArrival = 1003,

        [Description("Zimmer im aktuellen Status nicht änderbar.")]
        ReservationRoomNotEditable = 1004,

        [Description("Saldo nicht ermittelbar.")]
        BalanceNotDeterminable = 1005,

        /// <summary>
        /// Codes 1006 to 1008 reject check-in, check-out and deletion from the current status. Each
        /// message holds a {0} placeholder for that status, which composite formatting must fill.
        /// </summary>
        [Description("Es ist nicht erlaubt aus dem Status {0} einzuchecken.")]
        CheckInNotAllowedFromThisState = 1006,

        [Description("Es ist nicht erlaubt aus dem Status {0} auszuchecken.")]
        CheckOutNotAllowedFromThisState = 1007,
        
        [Description("Es ist nicht erlaubt aus dem Status {0} zu löschen.")]
        DeletionNotAllowedFromThisState = 1008,

        /// <summary>
        /// Codes 1009 and 1011 guard the collective invoice. It is refused once services are
        /// billed, and it needs at least two rooms.
        /// </summary>
        [Description("Sammelrechnung nicht möglich, da bereits Leistungen fakturiert wurden.")]
        UnionOfReservationInvoicesNotAllowedBecauseOfBilledServices = 1009,

        /// <summary>
        /// A partial success: the room was deleted, but recalculating the reservation balance
        /// afterwards failed.
        /// </summary>
        [Description("Ermittlung des Reservierungssaldos nach Löschen eines Zimmers fehlerhaft.")]
        DeletionOfReservationRoomSuccessFullButRecalculationOfReservationSaldoFaulty=1010,

        [Description("Es müssen mindestens zwei Zimmer für die Sammelrechnung ausgewählt werden.")]
        OneMustSelectAtLeastTwoReservationRoomsForInvoiceUnion=1011,
        
        [Description("Das Zimmer in dieser Reservierung wurde nicht gefunden.")]
        ReservationRoomInThisReservationNotFound=1012,

        [Description("Fehler beim Löschen der Reservierungshistorie.")]
        FailureDuringDeletionOfReservationHistory = 1013,
        
        /// <summary>
        /// Deletion is refused while payments exist; 1013 covers a failure while deleting the
        /// reservation history.
        /// </summary>
        [Description("Reservierung kann nicht gelöscht werden, da bereits Zahlungen existieren.")]
        ReservationCannotBeDeletedBecauseOfExistingPaymentAmounts = 1014,
        
        /// <summary>
        /// Codes 1015 and 1016 are the two conditions for billing a room directly. No other room's
        /// services may be on its invoices, and the room must be checked out.
        /// </summary>
        [Description("Das Zimmer kann nicht direkt abgerechnet werden, da Leistungen anderer Zimmer auf den Rechnungen existieren.")]
        ReservationRoomCannotBeBilledDirectlyBecauseOfOtherServices=1015,
        
        [Description("Das Zimmer kann nicht direkt abgerechnet werden, da sich das Zimmer nicht im Status ausgecheckt befindet.")]
        ReservationRoomCannotBeBilledDirectlyBecauseItIsNotInStatusCheckOut=1016,

        /// <summary>
        /// Date windows: check-out not before the departure date (1017), and check-in only on the
        /// arrival date or the day after (1018). No-show is allowed only once the planned arrival
        /// is past (1019).
        /// </summary>
        [Description("Das Zimmer kann nicht vor dem Abreisetag ausgecheckt werden.")]
        CheckOutNotBeforeDepartureDatePossible = 1017,
        
        [Description("Das Zimmer kann erst am Anreisetag (oder am Folgetag) eingecheckt werden.")]
        CheckInOnlyOnArrivalDatePossible = 1018,
        
        [Description("No-Show kann nur gesetzt werden, wenn die geplante Ankunft in der Vergangenheit liegt.")]
        NoShowOnlyInPastPossibly = 1019,

        /// <summary>
        /// Codes 1020, 1024 and 1026 stop adding services, or adding and removing contacts, once
        /// the room is completed.
        /// </summary>
        [Description("Es kann keine Leistung mehr auf das Zimmer aufgebucht werden.")]
        CannotAddArticleToReservationRoomBecauseItIsAlreadyCompleted=1020,
        
        [Description("Es konnte keine offene Rechnung zum Hinzufügen von weiteren Leistungen gefunden werden.")]
        CouldNotFindInvoiceForAddingAnotherArticle=1021,
        
        [Description("Unter dieser Id konnte für die Schnellbuchung kein Artikel gefunden werden.")]
        CouldNotFindArticleByThisIdForFastBooking = 1022,

        [Description("Status-Wechsel nicht möglich, da bereits Leistungen fakturiert wurden.")]
        StatusMigrationNotPossibleBecauseOfBilledServices = 1023,

        [Description("Es kann kein Kontakt mehr zum Zimmer hinzugefügt werden.")]
        CannotAddContactToReservationRoomBecauseItIsAlreadyCompleted = 1024,
        
        /// <summary>
        /// A contact cannot be added once the room's maximum number of guests is reached.
        /// </summary>
        [Description("Es kann kein Kontakt mehr zum Zimmer hinzugefügt werden, da die maximale Anzahl an Gästen für dieses Zimmer erreicht wurde.")]
        CannotAddContactToReservationRoomBecauseMaximumGuestsReached = 1025,

        [Description("Der Kontakt kann nicht mehr aus diesem Zimmer entfernt werden.")]
        CannotRemoveContactFromReservationRoomBecauseItIsAlreadyCompleted = 1026,

        [Description("Der Kontakt kann nicht aus dem Zimmer entfernt werden, da er nicht in diesem Zimmer enthalten ist.")]
        CannotRemoveContactFromReservationRoomBecauseIsNotInRoom = 1027,

        /// <summary>
        /// Codes 1028 and 1029 cover assigning a room when one is already assigned or the room does
        /// not exist. Codes 1035 and 1047 also concern room assignment.
        /// </summary>
        [Description("Das Zimmer kann nicht zugewiesen werden, da bereits ein Zimmer zugewiesen ist.")]
        CannotAssignRoomToReservationRoomBecauseRoomIsAlreadyAssigned = 1028,

        [Description("Das Zimmer kann nicht zugewiesen werden, da es nicht gefunden wurde.")]
        CannotAssignRoomToReservationRoomBecauseRoomNotFound = 1029,

        /// <summary>
        /// The message reports that this market-code change requires no changes to services.
        /// </summary>
        [Description("Leistungen müssen bei dieser Marketcode-Änderung nicht geändert werden.")] 
        ServicesDoNotHaveToBeChangedBecauseOfThisMarketCodeAlteration = 1030,

        /// <summary>
        /// Key programming needs an assigned room. KeyModuleErrors.MissingRoom (5005) carries a
        /// similar message.
        /// </summary>
        [Description("Vor der Kartenkodierung muss ein Zimmer zugewiesen sein.")]
        RoomMustBeDeterminedBeforeKeyCanBeProgrammed = 1031,

        [Description("Das Zimmer konnte nicht gefunden werden.")]
        ReservationRoomNotFound = 1032,

        [Description("Einstellungen für das Reservierungs-Modul nicht gefunden.")]
        ReservationSettingsNotFound = 1033,

        [Description("Zimmer der Reservierung verfügt über keine Kategorie-Information.")]
        NoCategoryFoundForReservationRoom=1034,

        [Description("Kein Zimmer zum Zuweisen gefunden.")]
        NoRoomForAssignmentFound=1035,

        /// <summary>
        /// Check-in prerequisites: the room must be ready (1036), and a room must be assigned first
        /// (1037).
        /// </summary>
        [Description("Das Zimmer ist noch nicht zum Einchecken bereit.")]
        RoomNotReadyForCheckIn=1036,

        [Description("Vor dem Checkin muss ein Zimmer zugewiesen werden.")]
        MissingRoomAssignmentBeforeCheckIn=1037,

        /// <summary>
        /// Codes 1038 to 1041 and 1052 each name one missing input. The message of 1051 ends with a
        /// colon and introduces a list of data missing to save the reservation.
        /// </summary>
        [Description("Bitte geben Sie einen Besteller an.")]
        OrdererIsMissing=1038,

        [Description("Bitte geben Sie einen Marketcode an.")]
        MarketCodeIsMissing=1039,

        [Description("Bitte geben Sie einen Sourcecode an.")]
        SourceCodeIsMissing=1040,

        [Description("Bitte geben Sie eine Zimmernummer an.")]
        RoomNumberIsMissing=1041,

        /// <summary>
        /// A status change is refused once the check-in lies in the past.
        /// </summary>
        [Description("Statusänderung nicht möglich, da der Checkin bereits in der Vergangenheit liegt.")]
        StatusChangeNotPossibleBecausCheckinIsInPast=1042,
        [Description("Das Zimmer kann nicht gefunden werden.")]
        RoomNotFound=1043,

        /// <summary>
        /// Code 1044 concerns one specific room and 1050 a whole category, each unavailable in the
        /// requested period.
        /// </summary>
        [Description("Das Zimmer ist in diesem Zeitraum nicht verfügbar.")]
        RoomNotAvailableInDateRange = 1044,

        /// <summary>
        /// Same message as AccountingModuleErrors.MissingCreditCardInformationForAutomaticPayment
        /// (2024).
        /// </summary>
        [Description("Für eine automatische Zahlung sind Kreditkartendaten des Gastes erforderlich.")]
        MissingCreditCardInformationForAutomaticPayment = 1045,

        [Description("Die Reservierung konnte nicht erzeugt werden.")]
        ReservationCouldNotBeBuild = 1046,

        [Description("Buchungszimmern in diesem Status kann kein Zimmer zugewiesen werden.")]
        ReservationRoomInThisStatusCannotBeAssignedARoom = 1047,

        /// <summary>
        /// The same key was already programmed for this room.
        /// </summary>
        [Description("Dieser Schlüssel wurde bereits für das Zimmer programmiert.")]
        KeyAlreadyAssignedToThisReservationRoom = 1048,

        [Description("Leistungen können nicht gelöscht werden, da diese bereits fakturiert wurden.")] 
        InvoiceItemsCannotBeDeletedBecauseTheyAreAlreadyBilled = 1049,

        [Description("Die Kategorie ist in diesem Zeitraum nicht verfügbar.")]
        RoomCategoryNotAvailableInDateRange=1050,

        [Description("Folgende Daten fehlen, um die Reservierung zu speichern:")]
        FollowingDataIsMissingForCompletingTheReservation=1051,

        [Description("Optionsdatum fehlt.")] 
        OptionalBookingDateIsMissing = 1052,

        /// <summary>
        /// Codes 1053 and 1054 report what an existing booking already holds: billed services, and
        /// fast-booking items the user may need to adjust.
        /// </summary>
        [Description("Es existieren bereits fakturierte Leistungen.")] 
        BilledServicesExisting = 1053,
        
        [Description("In dieser Buchung sind Schnellbuchungsartikel hinterlegt. Bitte passen Sie diese bei Bedarf an.")] 
        AdditionalItemsExisting = 1054,

        /// <summary>
        /// A key card cannot be matched to exactly one reservation; 1056 is for a card that matches
        /// none.
        /// </summary>
        [Description("Karte ist keiner Reservierung eindeutig zuordenbar.")]
        ReservationIsNotAssignableToOneReservation =1055,

        [Description("Keine Reservierung für diese Key-Card gefunden.")]
        NoReservationsFoundForKeyCard = 1056,
        
        /// <summary>
        /// Codes 1057 and 1058 report failures while deleting a file or the reservation itself.
        /// </summary>
        [Description("Fehler beim Löschen der Datei.")]
        ErrorDeletingFile = 1057,
        
        [Description("Fehler beim Löschen der Reservierung.")]
        ErrorDeletingReservation = 1058
    }
}
