namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Kind of a custom field of a contract (ContractCustomFieldDTO.FieldType; its value is kept in Value or ValueDateTime).
    /// No member is named by the code here; the values come from the back office.
    /// </summary>
    public enum FieldType
    {
    }
}
