namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Where a request comes from. Sent to the server as its integer value, so keep the numbers.
    /// </summary>
    public enum RequestSource
    {
        [HasUserSettings(true)]
        DORLELIO = 0,
    }
}
