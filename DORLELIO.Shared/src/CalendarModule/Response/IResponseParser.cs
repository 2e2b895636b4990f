/*
 * Turns a raw response body, status code and description into a typed result.
 */
namespace DORLELIO.Shared.CalendarModule.Response
{
    internal interface IResponseParser<out TResponse>
    {
        TResponse Parse(string response, int statusCode, string description);
    }
}
