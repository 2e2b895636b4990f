namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Whether and how an employee contract is limited in time (ContractDTO.Limitation, with LimitationDate).
    /// No member is named by the code here; the values come from the back office.
    /// </summary>
    public enum Limitation
    {
    }
}
