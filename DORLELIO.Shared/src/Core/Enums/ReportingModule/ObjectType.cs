/*
 * Kinds of report object, implicitly numbered from Generic = 0 to Pickup = 8.
 */
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum ObjectType
    {
        Generic,
        MarketCode,
        SourceCode,
        Occupancy,
        Utilization,
        Revenue,   
        Kpi,
        InternOnly,  
        Pickup
    }
}
