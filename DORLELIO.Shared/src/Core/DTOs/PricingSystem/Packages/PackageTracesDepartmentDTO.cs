
/*
 * Links a package trace id to a hotel department id.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;

public class PackageTracesDepartmentDTO
{
    public Guid PackageTraceId { get; set; }
    public Guid HotelDepartmentId { get; set; }
}
