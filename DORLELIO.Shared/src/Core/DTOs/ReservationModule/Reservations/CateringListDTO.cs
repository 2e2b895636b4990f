using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// CateringList DTO
/// </summary>
public class CateringListDTO : EntityDTO
{
    /// <summary>
    /// HotelName
    /// </summary>
    public string? HotelName { get; set; }

    /// <summary>
    /// City
    /// </summary>
    public string? City { get; set; }

    /// <summary>
    /// PostalCode
    /// </summary>
    public string? PostalCode { get; set; }

    /// <summary>
    /// Street
    /// </summary>
    public string? Street { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Date
    /// </summary>
    public DateOnly Date { get; set; }

    /// <summary>
    /// CateringItems
    /// </summary>
    public Dictionary<string, int>? CateringItems { get; set; }

}
