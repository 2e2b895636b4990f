/*
 * Contract to register, and later dispose, HTTP interception events.
 */
namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IHttpInterceptor
    {
        void RegisterEvents();
        void DisposeEvents();
    }
}
