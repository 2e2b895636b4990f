/*
 * Base for Blazor detail pages that handle their own storage. It keeps the same parameter logic as
 * the page-service base: load when an id is given, otherwise start a blank record. Loading, saving
 * and deleting are left to overridable hooks. OnParametersSetAsync calls GetDataAsync and then
 * wraps Item in an EditContext; SaveAsync, SaveAndCreateAsync and DeleteIfYes call the hooks and
 * then navigate or reset. The default hooks do nothing and the default save only validates, so
 * subclasses supply GetDataAsync, SaveDataAsync and DeleteAsync for real storage.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Logging;
using MapsterMapper;
using DORLELIO.Blazor.Shared.Enums;
namespace DORLELIO.Blazor.Shared.Bases;
public abstract class DetailPageBaseWithoutPageService<
    TDTO, 
    TPage>
    : PageComponentBase<TPage>
    where TDTO : class, DORLELIO.Shared.Core.Interfaces.IId, new()
{
    /// <summary>
    /// Defaults to Guid.Empty; while Item is null, both null and Guid.Empty mean there is no record
    /// to load.
    /// </summary>
    [Parameter] public Guid? ItemId { get; set; } = Guid.Empty;
    [Inject] public Interfaces.IDialogService DialogService { get; set; } = default!;
    [Inject] public ILogger<DetailPageBaseWithoutPageService<TDTO, TPage>> Logger { get; set; } = default!;
    [Inject] public Interfaces.IInternalNavigationManager NavigationManager { get; set; } = default!;
    [Inject] public Interfaces.IPMSClientStateService DorlelioClientStateService { get; set; } = default!;
    [Inject] public IMapper Mapper { get; set; } = default!;
    [Inject] public Interfaces.IPMSProcessHandler DORLELIOProcessHandler { get; set; } = default!;
    public abstract string MasterPage { get; set; }
    public abstract string TitleDelete { get; set; }
    public abstract string MessageDelete { get; set; }
    public abstract bool ShowLoader { get; set; }
    public abstract bool ShowDelete { get; set; }
    public EditContext EditContext { get; set; } = default!;
    public TopRowMode TopRowMode { get; set; } = TopRowMode.Edit;
    public TDTO Item { get; set; } = default!;

    protected override async Task OnParametersSetAsync()
    {
        ShowLoader = true;
        try
        {
            // Example: Item null and ItemId B loads; a loaded Item with Id A and ItemId B reloads;
            // Item null with ItemId Guid.Empty starts a blank record.
            if ((Item == null && ItemId != null && ItemId != Guid.Empty) ||
                !(Item == null || ItemId == null || Item.Id == ItemId))
            {
                // when we get here by going from a detail page back to the grid via the grid's back button and then opening this detail page for another item voer the grd
                await GetDataAsync();
                ShowDelete = true;
                await OnAfterParametersSetAsync();
            }
            else
            {
                // happens when you open detail page without grid (ex via copy button on another detail page)
                if (Item == null)
                {
                    Item = new TDTO();
                    ShowDelete = false;
                }
            }
            // On the load branch a GetDataAsync override must assign Item. With the default hook
            // Item stays null, the EditContext constructor throws, and the catch below logs the
            // error.
            EditContext = new EditContext(Item);
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(OnParametersSetAsync));
        }
        ShowLoader = false;
        
        // CascadingParameters (EditContext); are not accessible here!
    }

    public virtual async Task OnAfterParametersSetAsync()
    {
        await Task.Run(()=> 
        {
            // put your custom async code here
        });
    }
    
    /// <summary>
    /// Resets the page to a blank record with ItemId Guid.Empty.
    /// </summary>
    public virtual void Create()
    {
        try
        {
            // we need to reset the item here to avoid copying the item from the copy button
            ShowDelete = false;
            ItemId = Guid.Empty;
            Item = new TDTO();
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(Create)+"()");
        }
    }
    
    /// <summary>
    /// Not virtual: it asks for confirmation, runs the DeleteAsync hook, then navigates to
    /// MasterPage. An exception that escapes DeleteAsync skips the navigation and is logged here.
    /// </summary>
    public async Task DeleteIfYes()
    {
        try
        {
            if (!await DialogService.ShowYesNoPromptAsync(TitleDelete, MessageDelete))
            {
                return;
            }
            await DeleteAsync();
            ShowLoader = true;
            NavigateToMasterPage();
        }
        catch (Exception e)
        {
            Logger.LogError(e, "Delete");
        }
    }
    
    /// <summary>
    /// The default deletes nothing, so DeleteIfYes only navigates away unless a subclass overrides
    /// this.
    /// </summary>
    public virtual async Task DeleteAsync()
    {
        try
        {
            // async task required so that the main delete button can inherit and execute the subclass DeleteAsync()
            await Task.CompletedTask;
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(DeleteAsync));
        }
    }
    
    public virtual async Task SaveAsync()
    {
        ShowLoader = true;
        var saveSuccess = await SaveDataAsync();
        if (!saveSuccess)
        {
            ShowLoader = false;
            return;
        }
        ShowDelete = true;
        NavigateToMasterPage();
    }
   
    /// <summary>
    /// Overrides should return false on any failure, because SaveAsync and SaveAndCreateAsync use
    /// the result to decide whether to leave the page or reset the form.
    /// </summary>
    public virtual async Task<bool> SaveDataAsync()
    {
        try
        {
            // The default does not persist anything; it returns false when validation fails.
            if (EditContext.Validate())
            {
                await Task.CompletedTask;
            }
            else
            {
                return false;
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(SaveDataAsync) + "()");
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// After a successful save the form becomes a blank record; the loader is hidden in both
    /// outcomes.
    /// </summary>
    public virtual async Task SaveAndCreateAsync()
    {
        try
        {
            ShowLoader = true;
            var saveSuccess = await SaveDataAsync();
            if (saveSuccess)
            {
                Create();
            }
            ShowLoader = false;
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(SaveAndCreateAsync));
        }
    }
    
    /// <summary>
    /// The default leaves Item unchanged, so subclasses must load the record for ItemId here.
    /// </summary>
    public virtual async Task GetDataAsync()
    {
        try
        {
            await Task.CompletedTask;
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(GetDataAsync)+"()");
        }
    }
    
    /// <summary>
    /// Sets ItemId and calls GetDataAsync, but does not rebuild EditContext.
    /// </summary>
    public virtual async Task LoadSelectedItemChanged(TDTO itemDTO)
    {
        try
        {
            ShowLoader = true;
            ItemId = itemDTO.Id;
            await GetDataAsync();
            ShowDelete = true;
            ShowLoader = false;
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(LoadSelectedItemChanged)+"()");
        }
    }
    
    public virtual void NavigateToMasterPage()
    {
        try
        {
            NavigationManager.NavigateTo(MasterPage, false);
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(NavigateToMasterPage)+"()");
        }
    }
    
    public virtual void OnShowLoader(bool showLoader)
    {
        if (!showLoader)
        {
            ShowLoader = false;
        }
        else
        {
            ShowLoader = true;
        }
    }
    
    public virtual void RefreshGrid()
    {
        // to be implemented in using pages
    }
}
