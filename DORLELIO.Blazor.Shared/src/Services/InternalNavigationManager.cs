/*
 * Wraps Blazor's NavigationManager to keep an in-memory list of visited locations, filled from the
 * LocationChanged event, so callers can step back one page. Before sending the user to the login
 * route, the current address can be saved in session storage under "RedirectUrl", then later read,
 * removed and followed with a full reload. The constructor subscribes to LocationChanged and
 * Dispose unsubscribes.
 */
using Blazored.SessionStorage;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;

using DORLELIO.Blazor.Shared.Interfaces;

namespace DORLELIO.Blazor.Shared.Services;

public class InternalNavigationManager : IInternalNavigationManager
{
    private readonly List<string> history;

    public NavigationManager NavigationManager { get; set; }

    public string Uri { get; set; }

    /// <summary>
    /// The last entry is the current page, so a previous page exists only when there are at least
    /// two entries.
    /// </summary>
    public bool CanNavigateBack => history.Count >= 2;

    private ISessionStorageService sessionStorageService;

    public InternalNavigationManager(NavigationManager navigationManager,
        ISessionStorageService sessionStorageService)
    {
        NavigationManager = navigationManager;
        this.sessionStorageService = sessionStorageService;
        history = new List<string>();
        Uri = navigationManager.Uri;
        NavigationManager.LocationChanged += OnLocationChanged;
    }

    public string GetPreviousPageURL()
    {
        if (!CanNavigateBack)
        {
            return string.Empty;
        }

        return history[^2];
    }

    public void BackToPreviousPage()
    {
        if (!CanNavigateBack)
        {
            return;
        }

        string previousPage = history[^2];

        // Drops both the current and previous entries, because navigating fires LocationChanged,
        // which appends the previous page again; for example [A,B,C] becomes [A], then [A,B].
        history.RemoveRange(history.Count - 2, 2);

        NavigationManager.NavigateTo(previousPage, forceLoad: false, replace:false);
    }

    public void NavigateTo(string uri, bool forceLoad = false)
    {
        NavigationManager.NavigateTo(uri, forceLoad);
    }

    private void OnLocationChanged(object? sender, LocationChangedEventArgs e)
    {
        Uri = NavigationManager.Uri;

        // Only an immediate repeat of the last entry is skipped, so the same URL can still appear
        // earlier in the list.
        if ((history.Count > 0 && history.Last() != e.Location) || history.Count == 0)
        {
            history.Add(e.Location);
        }
    }

    public void Dispose()
    {
        NavigationManager.LocationChanged -= OnLocationChanged;
    }

    public async Task<bool> SessionStorageContainsSavedUrlAsync()
    {
        return await sessionStorageService.ContainKeyAsync("RedirectUrl");
    }
    public async Task NavigateToSavedUrlAsync()
    {
        var containsKey = await sessionStorageService.ContainKeyAsync("RedirectUrl");

        if (containsKey == true)
        {
            var redirectUrl = await sessionStorageService.GetItemAsStringAsync("RedirectUrl");
            if (!string.IsNullOrWhiteSpace(redirectUrl))
            {
                // The key is removed before navigating so the saved URL is followed only once.
                await sessionStorageService.RemoveItemsAsync(new List<string> { "RedirectUrl" });
                NavigationManager.NavigateTo(redirectUrl, forceLoad: true);
            }
        }
    }

    public void NavigateToLogin()
    {

        // Authentication pages and the bare base address are not saved as redirect targets.
        if(!NavigationManager.Uri.Contains("authentication") && NavigationManager.BaseUri != NavigationManager.Uri)
        {
            sessionStorageService.SetItemAsStringAsync("RedirectUrl",NavigationManager.Uri);
        }

        NavigationManager.NavigateTo("/authentication/login");
    }

    public void NavigateToUnauthorized()
    {
        // Avoids navigating again when already on the 401 page.
        if (!NavigationManager.Uri.Contains("/401"))
        {
            NavigationManager.NavigateTo("/401");
        }
    }
}
