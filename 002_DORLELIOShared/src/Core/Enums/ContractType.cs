namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Kind of an employee contract (ContractDTO.ContractType).
    /// No member is named by the code here; the values come from the back office.
    /// </summary>
    public enum ContractType
    {
    }
}
