/*
 * Base for list ("master") pages that show TDTO entities and hand the create, copy, edit and
 * delete actions to a page service and a detail route. A derived page sets SelectedItem from its
 * grid, and the action methods read it. After each render, DetailPage is filled from the current
 * URI if no route was given. Copy and delete go through PageService, while create, edit and copy
 * end by navigating to DetailPage, with the entity Id appended for an existing item. Deletion runs
 * OnDelete, then DeleteIfYes for the confirmation, then DeleteItem, which finishes by awaiting the
 * RefreshGrid hook.
 */
using Blazored.Modal.Services;
using Mapster;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Bases
{
    /// <summary>
    /// TPage is passed on to PageComponentBase, which reads the CheckPermission attribute from that
    /// type, so it has to be the concrete page class that carries the attribute.
    /// </summary>
    public abstract class MasterPageBase<TDTO, TPageService, TPage> : PageComponentBase<TPage>
                where TDTO : class, IId, new()
                where TPageService : IPageServiceBase<TDTO>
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

        /// <summary>
        /// Service that is responsible for interacting with the server for this type
        /// </summary>
        [Inject]
        public TPageService PageService { get; set; }

        [Inject]
        public ILogger<MasterPageBase<TDTO, TPageService, TPage>> Logger { get; set; }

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
            // OnAfterRender runs after every render, because firstRender is not checked.
            // DetailPage is empty only until this fills it, so a route set by an override or
            // before the first render is kept.
            if (DetailPage == string.Empty)
            {
                // Example: with a Uri ending in /Rooms, DetailPage becomes .../Rooms/Edit, and
                // OnShowDetail later appends /{Id} to it.
                DetailPage = NavigationManager.Uri + "/Edit";
            }
            // This is reset to Master after every render, so a MasterEdit set by OnMark lasts only
            // until the next render completes.
            TopRowMode = TopRowMode.Master;
        }

        public virtual void OnCreate()
        {
            try
            {
                // Navigates to DetailPage without an Id, unlike OnShowDetail. A failure is logged
                // and not rethrown.
                NavigationManager.NavigateTo(DetailPage, false);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "OnCreate()");
            }
        }

        public virtual async Task OnCopyAsync()
        {
            try
            {
                // Without a selection the copy does nothing, and nothing is logged.
                if (SelectedItem == null)
                {
                    return;
                }

                // newItem is a mapped copy of SelectedItem, so the changes below leave the
                // selected row as it is.
                var newItem = SelectedItem.Adapt<TDTO>();
                // An empty Id marks the copy as new, so PageServiceBase.SaveAsync posts it instead
                // of putting it over the original.
                newItem.Id = Guid.Empty;
                // Name, IsCopy and Files are optional. Each is handled only when TDTO declares a
                // property of that name, which is looked up by reflection.
                if (SelectedItem.GetType().GetProperty("Name") != null)
                {
                    var name = SelectedItem.TryGetProperty<string>("Name");
                    // Example: a Name of "Suite" becomes "Suite_copy". A null or empty name is
                    // left as Adapt copied it.
                    if (name != null && name != string.Empty)
                    {
                        newItem.TrySetProperty("Name", name + "_copy");
                    }
                }

                if (SelectedItem.GetType().GetProperty("IsCopy") != null)
                {
                    newItem.TrySetProperty("IsCopy", true);
                }

                if (SelectedItem.GetType().GetProperty("Files") != null)
                {
                    var files = SelectedItem.TryGetProperty<List<FileDTO>>("Files");
                    if (files != null)
                    {
                        // The list is mapped into new FileDTO objects, and each one gets an empty
                        // Id and EntityId plus Copy = true. newItem therefore holds these objects
                        // rather than the original's list.
                        var CopyFiles = files.Adapt<List<FileDTO>>();
                        foreach (var file in CopyFiles)
                        {
                            file.Id = Guid.Empty;
                            file.EntityId = Guid.Empty;
                            file.Copy = true;
                        }
                        newItem.TrySetProperty("Files", CopyFiles);
                    }
                }

                // Only the Id is taken from the saved result; the rest of newItem stays as built
                // above. OnShowDetail then navigates to the detail route with that new Id.
                newItem.Id = (await PageService.SaveAsync(newItem)).Id;
                OnShowDetail(newItem);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "OnContextCopy()");
            }
        }

        /// <summary>
        /// This is async void, so the caller cannot await it; an exception thrown by the delete
        /// is logged here and the loader is hidden.
        /// </summary>
        public virtual async void OnDelete()
        {
            // This guard matters because DeleteItem reads SelectedItem.Id and would throw on null
            // when reached through this path.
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

            // If the user answers no, nothing changes: the loader, the selection and the mode stay
            // as they are.
            if (!(await DialogService.ShowYesNoPromptAsync(TitleDelete, MessageDelete)))
            {
                return;
            }

            // StateHasChanged is called before the await, so the loader is rendered while the
            // delete runs.
            ShowLoader = true;
            StateHasChanged();
            await DeleteItem();
        }

        public virtual async Task DeleteItem()
        {
            // If this throws, the lines below are skipped. OnDelete then catches the exception and
            // hides the loader, but SelectedItem stays set.
            await PageService.Delete(SelectedItem.Id);
            // With the selection cleared, OnEdit, OnMark, OnCopyAsync and OnDelete do nothing
            // until a new item is selected.
            SelectedItem = null;
            ShowLoader = false;
            TopRowMode = TopRowMode.Master;
            // The default RefreshGrid does nothing. Override it so the list reloads after the
            // deletion.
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
            if (SelectedItem != null)
            {
                // The top row switches to MasterEdit only while an item is selected.
                TopRowMode = TopRowMode.MasterEdit;
            }
        }

        public virtual void OnShowDetail(TDTO entityDTO)
        {
            try
            {
                // Example: DetailPage .../Rooms/Edit and an entity give .../Rooms/Edit/{Id}. A
                // navigation failure is logged and not rethrown.
                NavigationManager.NavigateTo(DetailPage + "/" + entityDTO.Id.ToString());
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "OnShowDetail()");
            }
        }

        /// <summary>
        /// Hook for derived pages, awaited by DeleteItem after a delete. The base version returns
        /// at once.
        /// </summary>
        public virtual Task RefreshGrid()
        {
            return Task.CompletedTask;
        }

        #endregion
    }
}
