namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// Result code of an HttpResponseDTO. Its values come from the server.
    /// </summary>
    public enum DORLELIOStatusCode
    {
    }
}
