/*
 * Wrapper over Blazor's NavigationManager that adds its own Uri, tracking of the previous page, a
 * URL saved in session storage, and shortcuts to the login and unauthorized pages. The master page
 * bases build DetailPage from Uri and call NavigateTo, and PageComponentBase calls
 * NavigateToUnauthorized.
 */
using Microsoft.AspNetCore.Components;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    /// <remarks>
    /// Method comments are defined within the implementation class!
    /// </remarks>
    public interface IInternalNavigationManager
    {
        NavigationManager NavigationManager { get; set; }
        string Uri { get; set; }

        void BackToPreviousPage();
        void NavigateTo(string uri, bool forceLoad = false);
        string GetPreviousPageURL();
        Task<bool> SessionStorageContainsSavedUrlAsync();
        Task NavigateToSavedUrlAsync();
        void NavigateToLogin();
        void NavigateToUnauthorized();
    }
}
