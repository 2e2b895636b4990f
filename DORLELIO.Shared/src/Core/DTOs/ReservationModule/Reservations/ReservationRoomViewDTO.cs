/*
 * Read model for showing a reservation room in lists and grids. It extends the room DTO with
 * reservation, room, orderer, guest, rate and code names carried alongside it. Computed properties
 * format or join those values for display.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
public class ReservationRoomViewDTO:ReservationRoomDTO
{
    public bool HasAdditionalItems { get; set; }

    public int? ReservationNumber { get; set; }
    public string? ExternalBookingNumber { get; set; }
    public int? NumberOfInvoices { get; set; }

    public Guid? OrdererId { get; set; }
    public OrdererProfile? OrdererProfile { get; set; }
    public Guid? ReservationRhythmId { get; set; }

    public string? RoomName { get; set; }
    public string? RoomNumber { get; set; }
    public string? RoomCategoryName { get; set; }
    public string? RoomCategoryShortName { get; set; }

    public string? OrdererFirstName { get; set; }
    public string? OrdererLastName { get; set; }
    /// <summary>
    /// Null parts concatenate as empty strings, so a missing last name gives "Anna " and both
    /// missing give a single space, never null.
    /// </summary>
    public string? OrdererFullName => OrdererFirstName + " " + OrdererLastName;
    public string? OrdererCompany { get; set; }

    public string? PackageName { get; set; }
    public string? PackageShortName { get; set; }

    public string? RateTemplateName { get; set; }

    public string? ReservationInfos_JoinedString { get; set; }

    public ReservationStatus? ReservationStatus { get; set; }
    public DateTime? ModificationDate { get; set; }
    /// <summary>
    /// Null when no modification date is set; otherwise day, month, four-digit year, then 24-hour
    /// time.
    /// </summary>
    public string? ModificationDateString => ModificationDate?.ToString("dd.MM.yyyy HH:mm");

    /// <summary>
    /// Derived from ModificationDate on each read, so it follows any change to that property.
    /// </summary>
    public DateOnly? ModificationDateOnly => ModificationDate.ToDateOnly();

    public int ReservationValidity { get; set; }
    public bool NotChangeable { get; set; }

    public string? MainGuestFirstName { get; set; }
    public string? MainGuestLastName { get; set; }
    /// <summary>
    /// Built the same way as OrdererFullName, so it is at least a space even without guest names.
    /// </summary>
    public string? MainGuestFullName => MainGuestFirstName + " " + MainGuestLastName;
    public string? MainGuestCompany { get; set; }
    public string? GuestNames { get; set; }
    public string? MarketCodeShortName { get; set; }
    public string? MarketCodeName { get; set; }


    public string? SourceCodeShortName { get; set; }
    public Guid? ReservationSourceCodeId { get; set; }
    public string? SourceCodeName { get; set; }
    public string? RateTemplateShortName { get; set; }

    public decimal? ReservationSaldo { get; set; }

    /// <summary>
    /// ONLY used for filtering at the ui grid. (To support a 'greater then' filter). 
    /// </summary>
    public DateTime ArrivalDateFilterable => ArrivalDate.ToDateTime(TimeOnly.MinValue);

    /// <summary>
    /// ONLY used for filtering at the ui grid. (To support a 'smaller then' filter)
    /// </summary>
    public DateTime DepartureDateFilterable => DepartureDate.ToDateTime(TimeOnly.MinValue);
    public DateTime? CancellationDateUtc { get; set; }
}
