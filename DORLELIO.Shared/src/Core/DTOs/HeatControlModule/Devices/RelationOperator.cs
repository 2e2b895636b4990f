namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    /// <summary>
    /// Comparison of a DeviceFilterItem: equal, greater, greater or equal, less, less or equal,
    /// not equal.
    /// </summary>
    public enum RelationOperator
    {
        eq,
        gt,
        ge,
        lt,
        le,
        ne,
    }
}
