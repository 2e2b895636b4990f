/*
 * Holds the signed-in user's client state. On first use it reads the access token and fetches the
 * user's hotel assignments. It then picks the active hotel from session storage or from the single
 * assignment, or it opens the hotel selector or logs out. SetActiveHotelIdAsync writes hotel,
 * user, device and permissions into session and local storage, the API client and the in-memory
 * state, then raises OnClientDataSet. CheckPermission reads the bit string built there and reloads
 * the state when it is empty.
 */
using Blazored.LocalStorage;
using Blazored.SessionStorage;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;

using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.AdministrationModule.Interfaces.DataSyncs;
using DORLELIO.Shared.AdministrationModule.Interfaces.Users;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Shared.Interfaces;

using System.IdentityModel.Tokens.Jwt;

namespace DORLELIO.Blazor.Shared.Services {

    public class DORLELIOClientStateService : IPMSClientStateService {
        public event EventHandler? OnClientDataSet;

        private readonly IPMSApiClient dorlelioAPIClient;
        private readonly IAccessTokenProvider tokenProvider;
        private readonly NavigationManager navigationManager;
        private readonly IUserProxy userProxy;
        private readonly ILocalStorageService localStorageService;
        private readonly ISessionStorageService sessionStorageService;
        private readonly IHotelSelectorService hotelSelectorService;
        private readonly ITableSyncProxy tableSyncProxy;

        /// <summary>
        /// Guards TrySetClientStateData so the token and assignments load once. It turns true only
        /// after a token is obtained, so a failed token request is tried again on the next call.
        /// </summary>
        private bool dataSet = false;

        public DORLELIOClientStateService(IAccessTokenProvider tokenProvider, NavigationManager navigationManager, IUserProxy userProxy, IPMSApiClient dorlelioAPIClient, ILocalStorageService localStorageService, IHotelSelectorService hotelSelectorService, ITableSyncProxy tableSyncProxy, ISessionStorageService sessionStorageService) {
            this.tokenProvider = tokenProvider;
            this.navigationManager = navigationManager;
            this.userProxy = userProxy;
            this.dorlelioAPIClient = dorlelioAPIClient;
            this.localStorageService = localStorageService;
            this.hotelSelectorService = hotelSelectorService;
            this.tableSyncProxy = tableSyncProxy;
            this.sessionStorageService = sessionStorageService;
        }

        public async Task<bool> CheckPermission(params int[] requiredPermissions) {
            bool permitted = true;
            // An empty bit string means no hotel has been activated yet, so the guard is cleared
            // and the state loaded again before checking.
            if (dorlelioAppstateData.UserPermissions.Length == 0) {
                dataSet = false;
                await TrySetClientStateData();
            }
            // Asking for no permissions counts as denied, not as allowed.
            if (requiredPermissions.Length == 0) {
                return false;
            }

            if (requiredPermissions.Length > 0) {
                // Every requested permission must be granted; the first denied one ends the check
                // with false.
                foreach (var permission in requiredPermissions) {
                    if (!CheckPermission(permission)) {
                        return false;
                    }
                }
            }
            return permitted;
        }

        /// <summary>
        /// Shared in-memory state read by the getters and filled by TrySetClientStateData and
        /// SetActiveHotelIdAsync.
        /// </summary>
        private DORLELIOAppstateData dorlelioAppstateData = new();

        public bool CheckPermission(int requiredPermission) {
            bool permitted = true;
            // UserPermissions holds one '0' or '1' per permission number. Example: the bit string
            // "10100011" grants 0 and denies 1. It also denies 8, because its length 8 is less
            // than 9.
            if (dorlelioAppstateData.UserPermissions.Length < requiredPermission + 1) {
                permitted = false;
            }
            else if (dorlelioAppstateData.UserPermissions[requiredPermission] == '0') {
                permitted = false;
            }
            return permitted;
        }

        public async Task<Guid?> GetHotelId() {
            // A parsable id in session storage wins over the in-memory one; an empty or unparsable
            // stored value falls back to dorlelioAppstateData.HotelId.
            var storageHotelId = await sessionStorageService.GetItemAsStringAsync("SelectedHotelId");
            var hotelId = dorlelioAppstateData.HotelId;
            if (storageHotelId != null && Guid.TryParse(storageHotelId, out var parsedId)) {
                return parsedId;
            }
            return hotelId;
        }

        public Guid GetUserId() {
            return dorlelioAppstateData.UserId;
        }

        public Guid? GetDeviceId() {
            return dorlelioAppstateData.DeviceId;
        }

        public List<HotelAssignmentDTO> GetAvailableHotels() {
            return dorlelioAppstateData.AvailableHotels;
        }

        public async Task TryResetClientStateData() {
            // Only the stored selection is cleared; the in-memory state and the load guard stay.
            // GetHotelId then falls back to the in-memory id because an empty string does not
            // parse.
            await sessionStorageService.SetItemAsStringAsync("SelectedHotelId", "");
        }

        public async Task TrySetClientStateData() {
            if (!dataSet) {
                var accessTokenResult = await tokenProvider.RequestAccessToken();

                if (accessTokenResult is not null && accessTokenResult.TryGetToken(out var accessToken)) {
                    dataSet = true;
                    var token = TokenHelper.GetJWTToken(accessToken.Value);
                    dorlelioAppstateData.AzureAdObjectId = token.GetAzureAdObjectIdClaimValue();

                    dorlelioAppstateData.AvailableHotels = await userProxy.GetHotelAssignmentsAsync();
                    dorlelioAppstateData.Displayname = token.GetDisplayNameClaimValue();
                    var selectedHotelId = await sessionStorageService.GetItemAsStringAsync("SelectedHotelId");

                    // Guid.Parse throws for a non-empty value that is not a GUID; the values this
                    // class writes come from Guid.ToString. A stored Guid.Empty leads to no
                    // selection at all.
                    if (!string.IsNullOrEmpty(selectedHotelId)) {
                        var parsedId = Guid.Parse(selectedHotelId);
                        if (parsedId != Guid.Empty) {
                            // A remembered hotel that is still assigned is activated again;
                            // otherwise several assignments open the selector.
                            if (dorlelioAppstateData.AvailableHotels.FirstOrDefault(x => x.HotelId == parsedId) is not null) {
                                await SetActiveHotelIdAsync(parsedId);
                            }
                            else if (dorlelioAppstateData.AvailableHotels.Count > 1) {
                                hotelSelectorService.ShowSelector();
                            }
                            // With exactly one assignment that hotel is activated here, even when
                            // the branch above has already activated it.
                            if (dorlelioAppstateData.AvailableHotels.Count == 1) {
                                await SetActiveHotelIdAsync(dorlelioAppstateData.AvailableHotels.FirstOrDefault()!.HotelId);
                            }
                        }
                    }
                    else if (dorlelioAppstateData.AvailableHotels.Count > 1) {
                        hotelSelectorService.ShowSelector();
                    }
                    else if (dorlelioAppstateData.AvailableHotels.Count == 1) {
                        await SetActiveHotelIdAsync(dorlelioAppstateData.AvailableHotels.FirstOrDefault()!.HotelId);
                    }
                    else {
                        navigationManager.NavigateToLogout("authentication/logout", "/");
                    }
                }
            }
        }

        public string GetUsername() {
            return dorlelioAppstateData.Displayname;
        }

        public async Task SetActiveHotelIdAsync(Guid hotelId) {
            // Only an assigned hotel can be activated; any other id throws before anything is
            // written.
            var hotelAssignment = dorlelioAppstateData.AvailableHotels.FirstOrDefault(x => x.HotelId == hotelId)
                    ?? throw new Exception("Hotel not available");
            var deviceId = await tableSyncProxy.GetDeviceId();
            await sessionStorageService.SetItemAsStringAsync("SelectedHotelId", hotelId.ToString());
            await sessionStorageService.SetItemAsStringAsync("SelectedUserId", hotelAssignment.UserId.ToString());
            await sessionStorageService.SetItemAsStringAsync("SelectedPermissions", hotelAssignment.Permissions);
            // The local storage key is built from the Azure AD object id, so the choice is kept
            // separately for each account. The session keys are the ones GetHotelId and
            // TrySetClientStateData read.
            await localStorageService.SetItemAsStringAsync($"{dorlelioAppstateData.AzureAdObjectId}-SelectedHotelId", hotelId.ToString());
            dorlelioAPIClient.SetHotelId(hotelAssignment.HotelId);
            dorlelioAPIClient.SetUserId(hotelAssignment.UserId);
            dorlelioAPIClient.SetPermissions(hotelAssignment.Permissions);
            dorlelioAPIClient.SetDeviceId(deviceId);
            dorlelioAPIClient.SetRequestSource();
            dorlelioAppstateData.HotelId = hotelAssignment.HotelId;
            dorlelioAppstateData.UserId = hotelAssignment.UserId;
            dorlelioAppstateData.DeviceId = deviceId;
            // Each hex digit of the assignment's permissions becomes four bits, so "A3" turns into
            // "1010" + "0011" = "10100011", the string CheckPermission indexes.
            dorlelioAppstateData.UserPermissions = string.Join(string.Empty, hotelAssignment.Permissions.Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));

            // Raised last, once storage, API client and memory all hold the new hotel.
            OnClientDataSet?.Invoke(this, EventArgs.Empty);
        }
    }
}
