/*
 * Gives pages that have no IPageServiceBase the same master-page behaviour as MasterPageBase. It
 * keeps SelectedItem, fills DetailPage from the current URI after each render, navigates for
 * create and edit, and runs a confirmed delete through OnDelete, DeleteIfYes and DeleteItem. There
 * is no copy action, and DeleteItem removes nothing: it only resets the selection, the loader and
 * the top-row mode and awaits RefreshGrid. A page that must actually delete data overrides
 * DeleteItem.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Extensions;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Bases
{
    public abstract class MasterPageBaseWithoutPageSevice<TDTO, TPage> : PageComponentBase<TPage>
                where TDTO : class, IId, new()
    {
        #region Programmatic variables
        /// <summary>
        /// Route of the detail page
        /// </summary>
        public virtual string DetailPage { get; set; } = string.Empty;

        /// <summary>
        /// Currently selected entity
        /// </summary>
        public TDTO SelectedItem;

        /// <summary>
        /// Whether the loader is showing
        /// </summary>
        public bool ShowLoader;

        /// <summary>
        /// Title of the prompt when deletion of an entity is asked
        /// </summary>
        public virtual string TitleDelete { get; set; } = "Datensatz löschen";

        /// <summary>
        /// Message to confirm if an entity should be deleted or not
        /// </summary>
        public virtual string MessageDelete { get; set; } = "Möchten Sie diesen Datensatz wirklich löschen?";

        #endregion

        #region Injections

        /// <summary>
        /// Service that is responsible for state management
        /// </summary>
        [Inject]
        public IPMSClientStateService DorlelioClientStateService { get; set; }


        [Inject]
        public ILogger<MasterPageBaseWithoutPageSevice<TDTO, TPage>> Logger { get; set; }

        [Inject]
        public IInternalNavigationManager NavigationManager { get; set; }

        [Inject]
        public IDialogService DialogService { get; set; }

        [CascadingParameter]
        public IModalService ModalService { get; set; }

        #endregion

        #region Parents & Children
        public TopRowMode TopRowMode { get; set; }

        #endregion

        #region Life Cycle

        protected override void OnAfterRender(bool firstRender)
        {
            // The route is filled only while empty; for example, a Uri ending in /Rooms gives
            // .../Rooms/Edit. TopRowMode is set back to Master after every render, since
            // firstRender is not checked.
            if (DetailPage == String.Empty)
            {
                DetailPage = NavigationManager.Uri + "/Edit";
            }
            TopRowMode = TopRowMode.Master;
        }

        public virtual void OnCreate()
        {
            try
            {
                NavigationManager.NavigateTo(DetailPage, false);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "OnCreate()");
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it; an exception thrown by the delete is
        /// logged here and the loader is hidden.
        /// </summary>
        public virtual async void OnDelete()
        {
            // Nothing happens without a selection, so the prompt is never shown for a null item.
            if (SelectedItem == null)
            {
                return;
            }

            try
            {
                await DeleteIfYes();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "OnDelete()");
                ShowLoader = false;
                StateHasChanged();
            }
        }

        public virtual async Task DeleteIfYes()
        {

            if (!(await DialogService.ShowYesNoPromptAsync(TitleDelete, MessageDelete)))
            {
                return;
            }

            // The loader is rendered before DeleteItem runs. If DeleteItem throws, OnDelete hides
            // the loader again.
            ShowLoader = true;
            StateHasChanged();
            await DeleteItem();
        }
        public virtual async Task DeleteItem()
        {
            // This awaits an already finished task, so no removal happens here. The actual
            // deletion belongs in an override, which can call this base method afterwards to reset
            // the state.
            await Task.CompletedTask;
            SelectedItem = null;
            ShowLoader = false;
            TopRowMode = TopRowMode.Master;
            // The default RefreshGrid does nothing; override it to reload the list.
            await RefreshGrid();
            StateHasChanged();
        }
        public virtual void OnEdit()
        {
            if (SelectedItem != null)
            {
                OnShowDetail(SelectedItem);
            }
        }

        public virtual void OnMark()
        {
            // MasterEdit is set only when an item is selected.
            if (SelectedItem != null)
            {
                TopRowMode = TopRowMode.MasterEdit;
            }
        }

        public virtual void OnShowDetail(TDTO entityDTO)
        {
            try
            {
                // Example: DetailPage .../Rooms/Edit and an item give .../Rooms/Edit/{Id}. A
                // navigation failure is logged and not rethrown.
                NavigationManager.NavigateTo(DetailPage + "/" + entityDTO.Id.ToString());
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "OnShowDetail()");
            }
        }

        public virtual Task RefreshGrid()
        {
            return Task.CompletedTask;
        }

        #endregion
    }
}
