namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Whether and how an employment contract is limited in time.
    /// </summary>
    public enum Limitation
    {
    }
}
