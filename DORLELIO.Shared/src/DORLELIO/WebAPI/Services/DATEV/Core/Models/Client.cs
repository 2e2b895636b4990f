namespace DORLELIO.WebAPI.Services.DATEV.Core.Models
{
    /// <summary>
    /// One DATEV client (Mandant) of a ClientsResponse page.
    /// </summary>
    public class Client
    {
    }
}
