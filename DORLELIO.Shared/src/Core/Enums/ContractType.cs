namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Kind of an employment contract.
    /// </summary>
    public enum ContractType
    {
    }
}
