/*
 * Base for pages that, on initialization, check for an access token and for the permissions named
 * by a CheckPermission attribute on the page type T. OnInitializedAsync first requests a token and
 * sends the user to the unauthorized page if none is obtained. It then reads the attribute from T
 * and asks the client state service to check those permission ids, redirecting again if the check
 * fails. The injected members here are private and separate from the public ones that derived
 * pages declare.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Bases
{
    public class PageComponentBase<T> : ComponentBase
    {
        #region Injections
        /// <summary>
        /// Service that is responsible for state management
        /// </summary>
        [Inject]
        IPMSClientStateService dorlelioClientStateService { get; set; }

        /// <summary>
        /// Provider of the access token
        /// </summary>
        [Inject]
        IAccessTokenProvider tokenProvider { get; set; }

        [Inject]
        IInternalNavigationManager navigationManager { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // A null result from RequestAccessToken counts as failure through the ?? false.
            var tokenResult = (await tokenProvider.RequestAccessToken())?.TryGetToken(out var token) ?? false;

            // There is no return after the redirect, so the permission check below still runs.
            if (!tokenResult)
            {
                Logging.Log("Token is not retrieved successfully. Redirecting to unauthorized page.");
                navigationManager.NavigateToUnauthorized();
            }

            await CheckCurrentPermission();

        }

        private async Task CheckCurrentPermission()
        {
            List<int> requiredPermissions = new List<int>();

            // The attribute is read from T, not from the runtime type of the component. If T
            // carries no attribute, an empty list is checked.
            var permissionAttribute = (CheckPermissionAttribute)System.Attribute.GetCustomAttribute(typeof(T), typeof(CheckPermissionAttribute));
            if (permissionAttribute != null)
            {
                foreach (var perm in permissionAttribute.RequiredPermissions)
                {
                    requiredPermissions.Add(perm);
                }
            }

            // An empty array is passed when no permissions are listed; what that yields depends on
            // the client state service.
            if (!await dorlelioClientStateService.CheckPermission(requiredPermissions.ToArray()))
            {
                navigationManager.NavigateToUnauthorized();
            }
        }

        #endregion

    }

    public class CheckPermissionAttribute : System.Attribute
    {
        public List<int> RequiredPermissions = new List<int>();

        public CheckPermissionAttribute()

        {
        }

        /// <summary>
        /// Example: [CheckPermission(3, 7)] fills RequiredPermissions with 3 and 7, while the
        /// parameterless constructor leaves the list empty.
        /// </summary>
        public CheckPermissionAttribute(params int[] args)
        {
            RequiredPermissions.AddRange(args);
        }
    }
}
