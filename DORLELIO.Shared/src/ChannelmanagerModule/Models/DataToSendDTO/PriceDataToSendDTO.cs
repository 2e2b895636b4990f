namespace DORLELIO.Shared.ChannelmanagerModule.Models.DataToSendDTO;

/// <summary>
/// PriceDataToSendDTO
/// </summary>
public class PriceDataToSendDTO
{
    /// <summary>
    /// PriceDataToSendDTO
    /// </summary>
    public PriceDataToSendDTO()
    {
        // Prices starts empty so callers can append entries without a null check.
        Prices = new List<PriceData>();
    }

    /// <summary>
    /// PriceDataToSendDTO
    /// </summary>
    public PriceDataToSendDTO(string mappingCategory, string mappingRate, DateOnly date, int? availability = null, int minOccupancy = 1, int maxOccupancy = 1, Guid? roomCategoryId = null, Guid? rateTemplateId = null)
    {
        // Both mapping codes are stored unchecked; a null argument leaves the property null
        // despite its non-nullable parameter type.
        MappingCodeCategory = mappingCategory;
        MappingCodeRate = mappingRate;
        // The range is a single day, From equal to To, until a caller widens it.
        From = date;
        To = date;
        Availability = availability;
        Prices = new List<PriceData>();
        // Both occupancies default to 1 and nothing checks that MinOccupancy is no greater than
        // MaxOccupancy.
        MinOccupancy = minOccupancy;
        MaxOccupancy = maxOccupancy;
        RoomCategoryId = roomCategoryId;
        RateTemplateId = rateTemplateId;
    }

    /// <summary>
    /// Availability
    /// </summary>
    public int? Availability { get; set; }
    /// <summary>
    /// MappingCodeCategory
    /// </summary>
    public string? MappingCodeCategory { get; set; }
    /// <summary>
    /// MappingCodeRate
    /// </summary>
    public string? MappingCodeRate { get; set; }
    /// <summary>
    /// From
    /// </summary>
    public DateOnly From { get; set; }
    /// <summary>
    /// To
    /// </summary>
    public DateOnly To { get; set; }
    /// <summary>
    /// MinOccupancy
    /// </summary>
    public int MinOccupancy { get; set; }
    /// <summary>
    /// MaxOccupancy
    /// </summary>
    public int MaxOccupancy { get; set; }
    /// <summary>
    /// RoomCategoryId
    /// </summary>
    public Guid? RoomCategoryId { get; set; }
    /// <summary>
    /// RateTemplateId
    /// </summary>
    public Guid? RateTemplateId { get; set; }
    /// <summary>
    /// Prices
    /// </summary>
    public List<PriceData> Prices { get; set; } = null!;
}

/// <summary>
/// PriceData
/// </summary>
public class PriceData
{
    /// <summary>
    /// PriceData
    /// </summary>
    public PriceData()
    {
    }

    /// <summary>
    /// PriceData
    /// </summary>
    public PriceData(decimal? priceAdult, decimal? priceChild, int? occupancy = null, int? ageFrom = null, int? ageTo = null, bool isPackage = false, bool isStandardPrice = true)
    {
        // A missing adult price becomes 0 rather than null, so a zero Price cannot be told apart
        // from an absent one.
        Price = priceAdult is null ? 0 : priceAdult.Value;
        PriceChild = priceChild;
        IsPackage = isPackage;
        IsStandardPrice = isStandardPrice;

        // "10" is the default age-qualifying code; it is replaced below only when a full age range
        // is given.
        AgeQualifyingCode = "10";

        // If occupancy is not null, take it over
        if (occupancy.HasValue)
        {
            // Occupancy stays null when none is given, so the entry is not tied to a guest count.
            Occupancy = occupancy;
        }

        // If age from and to are not null, set the code to Age
        if (ageFrom.HasValue && ageTo.HasValue)
        {
            // The code switches to "8" only when both age bounds are present; with only one bound
            // the entry keeps "10" and both ages stay null.
            AgeQualifyingCode = "8";
            AgeFrom = ageFrom;
            AgeTo = ageTo;
        }
    }

    /// <summary>
    /// AgeQualifyingCode
    /// </summary>
    public string AgeQualifyingCode { get; set; } = null!;
    /// <summary>
    /// Occupancy
    /// </summary>
    public int? Occupancy { get; set; }
    /// <summary>
    /// Price
    /// </summary>
    public decimal Price { get; set; }
    /// <summary>
    /// PriceChild
    /// </summary>
    public decimal? PriceChild { get; set; }
    /// <summary>
    /// AgeFrom
    /// </summary>
    public int? AgeFrom { get; set; }
    /// <summary>
    /// AgeTo
    /// </summary>
    public int? AgeTo { get; set; }
    /// <summary>
    /// IsPackage
    /// </summary>
    public bool IsPackage { get; set; }
    /// <summary>
    /// IsStandardPrice
    /// </summary>
    public bool IsStandardPrice { get; set; }
}
