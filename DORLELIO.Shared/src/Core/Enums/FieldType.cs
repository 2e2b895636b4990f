namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Kind of value a contract custom field holds.
    /// </summary>
    public enum FieldType
    {
    }
}
