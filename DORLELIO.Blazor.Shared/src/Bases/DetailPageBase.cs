/*
 * Base for Blazor detail pages that edit one TDTO record through an injected page service. On each
 * parameter change it either loads the record by ItemId or starts a blank one, then wraps Item in
 * an EditContext; the page calls the save, copy, create and delete actions afterwards. A save runs
 * EditContext validation, then SetFilesToSave checks upload state, then the page service stores
 * Item and its returned id becomes ItemId. Item, ItemId, EditContext and UploadFileData are state
 * that every action reads or replaces.
 */
using System.Reflection;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
namespace DORLELIO.Blazor.Shared.Bases;
using Microsoft.AspNetCore.Components;
/// <summary>
/// TDTO needs a parameterless constructor so blank records can be made with new TDTO(), and IId so
/// its Id can be compared with ItemId and cleared on copy.
/// </summary>
public abstract class DetailPageBase<
    TDTO, 
    TPageService,
    TPage> : PageComponentBase<TPage>
    where TDTO : class, DORLELIO.Shared.Core.Interfaces.IId, new()
    where TPageService : Interfaces.IPageServiceBase<TDTO>
{
    /// <summary>
    /// Defaults to Guid.Empty; while Item is null, both null and Guid.Empty mean there is no stored
    /// record to load.
    /// </summary>
    [Parameter] public Guid? ItemId { get; set; } = Guid.Empty;
    [Inject] public TPageService PageService { get; set; } = default!;
    [Inject] public Interfaces.IDialogService DialogService { get; set; } = default!;
    [Inject] public ILogger<DetailPageBase<TDTO, TPageService, TPage>> Logger { get; set; } = default!;
    [Inject] public Interfaces.IInternalNavigationManager NavigationManager { get; set; } = default!;
    [Inject] public Interfaces.IPMSClientStateService DorlelioClientStateService { get; set; } = default!;
    [Inject] public IMapper Mapper { get; set; } = default!;
    [Inject] public Interfaces.IPMSProcessHandler DORLELIOProcessHandler { get; set; } = default!;
    /// <summary>
    /// Route that NavigateToMasterPage opens after a successful save or a confirmed delete.
    /// </summary>
    public abstract string MasterPage { get; set; }
    /// <summary>
    /// TitleDelete and MessageDelete are the texts of the yes/no prompt that Delete shows.
    /// </summary>
    public abstract string TitleDelete { get; set; }
    public abstract string MessageDelete { get; set; }
    public abstract bool ShowLoader { get; set; }
    public abstract bool ShowDelete { get; set; }
    /// <summary>
    /// Built from Item in OnParametersSetAsync; SaveDataAsync validates through it, so it has to
    /// wrap the Item being saved.
    /// </summary>
    public EditContext EditContext { get; set; } = default!;
    public TopRowMode TopRowMode { get; set; } = TopRowMode.Edit;
    public TDTO Item { get; set; } = default!;
    /// <summary>
    /// One entry per file, matched to the item's Files by FileId; SetFilesToSave reads
    /// HasUploadError and ErrorMsg from these entries.
    /// </summary>
    public List<UploadFileData> UploadFileData { get; set; } = new();
    /// <summary>
    /// When true, UploadCategory must be non-empty, or OnParametersSetAsync throws.
    /// </summary>
    public virtual bool UseUpload { get; set; } = false;
    public List<DORLELIO.Shared.Core.DTOs.Shared.FileUploadResultDTO> FileUploadResults { get; set; } = default!;
    public virtual FileUpload FileUploadComponent { get; set; } = default!;
    /// <summary>
    /// GetDataAsync also assigns this category to loaded files that have none.
    /// </summary>
    public virtual string UploadCategory { get; set; } = string.Empty;
    /// <summary>
    /// Turns on the replacement step in SetFilesToSave, which queues the replaced file for
    /// deletion.
    /// </summary>
    public virtual bool CanOverwrite { get; set; } = false;
    /// <summary>
    /// When true, a save fails with a dialog unless at least one file passes the upload checks.
    /// </summary>
    public virtual bool RequiredUpload { get; set; } = false;
    /// <summary>
    /// When true, SetFilesToSave recomputes RequiredUpload from the item's IsPredefined flag before
    /// checking files.
    /// </summary>
    public virtual bool RequireduploadForCustomData { get; set; } = false;
    /// <summary>
    /// Set to true by Create.
    /// </summary>
    public bool NewWithoutReload { get; set; } = false;
    
    protected override async Task OnParametersSetAsync()
    {
        ShowLoader = true;
        // This check runs before the try block, so the exception reaches the caller instead of
        // being logged.
        if (UseUpload && UploadCategory == string.Empty)
        {
            throw new ArgumentException("UploadCategory not set");
        }
        try
        {
            // Loads when nothing is loaded yet but a non-empty id was given, or when a loaded
            // Item's Id differs from a non-null ItemId. Example: Item.Id = A and ItemId = B
            // reloads; A and A keeps the Item; Item null with ItemId Guid.Empty starts a blank
            // record.
            if ((Item == null && ItemId != null && ItemId != Guid.Empty) ||
                !(Item == null || ItemId == null || Item.Id == ItemId))
            {
                // when we get here by going from a detail page back to the grid via the grid's back button and then opening this detail page for another item voer the grd
                await GetDataAsync();
                // A loaded record exists in storage, so deleting is offered.
                ShowDelete = true;
                await OnAfterParametersSetAsync();
            }
            else
            {
                // happens when you open detail page without grid (ex via copy button on another detail page)
                if (Item == null)
                {
                    // Reached only when no Item exists; an Item that is already set, such as one
                    // prepared by Copy, is kept as it is.
                    Item = new TDTO();
                    ShowDelete = false;
                }
            }
            // Rebuilt on every pass, including when Item is kept, so validation messages from
            // earlier parameters are dropped.
            EditContext = new EditContext(Item);
        }
        catch (Exception e)
        {
            // Errors are logged, not rethrown, and the page renders with whatever Item holds.
            Logger.LogError(e, nameof(OnParametersSetAsync));
        }
        ShowLoader = false;
        
        // CascadingParameters (EditContext); are not accessible here!
    }

    /// <summary>
    /// Hook that runs only on the load branch, after GetDataAsync and ShowDelete; the default does
    /// nothing.
    /// </summary>
    public virtual async Task OnAfterParametersSetAsync()
    {
        await Task.Run(() => 
        {
            // put your custom async code here
        });
    }

    /// <summary>
    /// Turns the current Item into an unsaved duplicate in place: both ids are cleared so the next
    /// save creates a new record, and the optional Name, IsCopy and Files properties are adjusted
    /// when reflection finds them.
    /// </summary>
    public virtual void Copy()
    {
        try
        {
            ItemId = Guid.Empty;
            Item.Id = Guid.Empty;
            if (Item.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.Instance) != null)
            {
                // Example: Name "Invoice" becomes "Invoice_copy"; a null or empty name is left
                // unchanged.
                var name = Item.TryGetProperty<string>("Name");
                if (name != null && name != string.Empty)
                {
                    Item.TrySetProperty("Name", name + "_copy");
                }
            }
            if (Item.GetType().GetProperty("IsCopy", BindingFlags.Public | BindingFlags.Instance) != null)
            {
                Item.TrySetProperty("IsCopy", true);
            }
            if (Item.GetType().GetProperty("Files", BindingFlags.Public | BindingFlags.Instance) != null)
            {
                var files = Item.TryGetProperty<List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>>("Files");
                if (files != null)
                {
                    // UploadFileData is rebuilt with one entry per copied file, and each entry's
                    // FileId is Guid.Empty because the file ids are cleared just above.
                    UploadFileData = new List<UploadFileData>();
                    // The files are mapped through Mapster, and each copy gets an empty Id and
                    // EntityId plus the Copy flag, so a save treats it as a new file of the new
                    // record.
                    var copyFiles = files.Adapt<List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>>();
                    foreach (var file in copyFiles)
                    {
                        file.Id = Guid.Empty;
                        file.EntityId = Guid.Empty;
                        file.Copy = true;
                        UploadFileData.Add(new UploadFileData { FileId = file.Id });
                    }
                    Item.TrySetProperty("Files", copyFiles);
                }
            }
            
            TopRowMode = TopRowMode.Edit;
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(Copy)+"()");
        }
    }
    
    /// <summary>
    /// Resets the page to a blank record; with ItemId Guid.Empty the next save creates a new
    /// record.
    /// </summary>
    public virtual void Create()
    {
        try
        {
            // we need to reset the item here to avoid copying the item from the copy button
            ShowDelete = false;
            ItemId = Guid.Empty;
            Item = new TDTO();
            NewWithoutReload = true;
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(Create)+"()");
        }
    }
    
    /// <summary>
    /// Answering no returns with nothing changed; a null ItemId makes .Value throw an
    /// InvalidOperationException, which is logged, and no navigation happens.
    /// </summary>
    public virtual async Task Delete()
    {
        try
        {
            if (!await DialogService.ShowYesNoPromptAsync(TitleDelete, MessageDelete))
            {
                return;
            }
            ShowLoader = true;
            await PageService.Delete(ItemId!.Value);
            NavigateToMasterPage();
        }
        catch (Exception e)
        {
            Logger.LogError(e, "DeleteAsync");
        }
    }
    
    /// <summary>
    /// Fetches the record by ItemId, then, if it has a readable Files list, sets a category, label
    /// and preview icon on each file and appends one UploadFileData entry per file. Entries are
    /// appended; the list is not cleared here.
    /// </summary>
    public virtual async Task GetDataAsync()
    {
        try
        {
            Item = await PageService.GetByIdAsync(ItemId!.Value);
            var filePropertyInfo = Item.GetType()
                .GetProperty("Files", BindingFlags.Public | BindingFlags.Instance);
            if (filePropertyInfo != null && filePropertyInfo.CanRead == true)
            {
                var files = Item.TryGetProperty<List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>>("Files");
                if (files != null && files.Any())
                {
                    foreach (var file in files)
                    {
                        UploadFileData newfidDTO = new UploadFileData() {FileId = file.Id};
                        // Files without a category take the page's UploadCategory.
                        if (string.IsNullOrEmpty(file.UploadFileCategory))
                        {
                            file.UploadFileCategory = UploadCategory;
                        }

                        // Documents get a generic icon and images preview their own URL; other
                        // file types keep their label and icon.
                        if (file.FileType == DORLELIO.Shared.Core.Enums.Shared.FileType.Document)
                        {
                            file.TextInputLabelText = FileHelpers.GetMessage("LabelFileName");
                            file.PreviewIconUrl = FileHelpers.GetMessage("DefaultFileIconPath");
                        }

                        if (file.FileType == DORLELIO.Shared.Core.Enums.Shared.FileType.Image)
                        {
                            file.TextInputLabelText = FileHelpers.GetMessage("LabelImageName");
                            file.PreviewIconUrl = file.FileUrl;
                        }
                        UploadFileData.Add(newfidDTO);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Logger.LogError(e, nameof(GetDataAsync)+"()");
        }
    }
    
    /// <summary>
    /// Loads another item directly; unlike OnParametersSetAsync it neither rebuilds EditContext nor
    /// calls OnAfterParametersSetAsync.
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
    
    /// <summary>
    /// Replaces the item's Files with the list from the upload component (null is passed through as
    /// is) and hides the loader.
    /// </summary>
    public virtual void OnFilesChanged(List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>? files)
    {
        // this happens when we update an exsiting file record and its properties (not the file)
        Item.TrySetProperty("Files", files);
        ShowLoader = false;
    }
    
    /// <summary>
    /// Replaces the whole list with the component's list; entries are not merged.
    /// </summary>
    public virtual void OnUploadFileDataChanged(List<UploadFileData>? uploadFileDatas)
    {
        UploadFileData = uploadFileDatas!;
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

    /// <summary>
    /// After a successful save, Copy turns the just-saved Item into an unsaved duplicate, so the
    /// ItemId returned by the save is reset to Guid.Empty; after a failed save the form is left as
    /// it was.
    /// </summary>
    public virtual async Task SaveAndCopy()
    {
        try
        {
            ShowLoader = true;
            var saveSuccess = await SaveDataAsync();
            if (saveSuccess)
            {
                Copy();
            }
            ShowLoader = false;
        }
        catch (Exception e)
        {
            Logger.LogError(e, "SaveAndCopyAsync()");
        }
    }
    
    /// <summary>
    /// After a successful save the form is reset to a blank record; the loader is hidden whether
    /// the save succeeds or fails.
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
    /// There is no try block here because SaveDataAsync and NavigateToMasterPage catch their own
    /// exceptions; on failure the loader is hidden and the page stays open for corrections.
    /// </summary>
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
    /// Returns true only after validation, the file checks and the page-service save have all
    /// passed; any exception gives false.
    /// </summary>
    public virtual async Task<bool> SaveDataAsync()
    {
        try
        {
            // When validation fails nothing is saved and false is returned, so callers stop.
            if (EditContext.Validate())
            {
                var success = await SetFilesToSave();
                if (!success)
                {
                    return false;
                }

                var saveDTO = await PageService.SaveAsync(Item);
                // A new record takes its stored id here; a null result from the service sets
                // ItemId to null.
                ItemId = saveDTO?.Id;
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
    
    public virtual void RefreshGrid()
    {
        // to be implemented in usign pages
    }
    
    /// <summary>
    /// Returns false after showing a dialog when a file has an upload error or a required upload is
    /// missing. Returns true with no checks when no Files list or upload component exists and no
    /// upload is required.
    /// </summary>
    public virtual async Task<bool> SetFilesToSave()
    {
        PropertyInfo? propertyInfo = Item.GetType().GetProperty("Files", BindingFlags.Public | BindingFlags.Instance);

        if (RequireduploadForCustomData)
        {
            PropertyInfo? propertyIsPredefined = Item.GetType().GetProperty("IsPredefined", BindingFlags.Public | BindingFlags.Instance);
            // IsPredefined must be a bool: a null or other value makes the cast throw, and
            // SaveDataAsync treats that as a failed save. Predefined records need no upload; all
            // others, including types without IsPredefined, need one.
            if (propertyIsPredefined != null && propertyIsPredefined.CanRead && (bool)propertyIsPredefined.GetValue(Item)!)
            {
                RequiredUpload = false;
            }
            else
            {
                RequiredUpload = true;
            }
        }
            
        // File checks need a readable and writable Files property and a bound upload component;
        // otherwise only RequiredUpload decides, in the else branch.
        if (propertyInfo != null && propertyInfo.CanRead && propertyInfo.CanWrite && FileUploadComponent != null)
        {
            // we pull back FileDTOs (FileUploadResults) for all new files only (no ID)
            var fileUploadResults = FileUploadComponent.GetUploadResults();
            var errorsPresent = false;
            var errorMessage = "";
            
            // A missing or null Files list is treated as empty.
            var files = Item.TryGetProperty<List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>>("Files") ?? new List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>();

            if (CanOverwrite)
            {
                var fileToDelete = FileUploadComponent.GetReplacementFile();
                if (fileToDelete != null && fileToDelete.Id != Guid.Empty)
                {
                    // Replacement happens only with exactly one file of the replaced file's
                    // category: the old file is added with Delete set so the save removes it.
                    var categoryFiles = files.Where(x => x.UploadFileCategory == fileToDelete.UploadFileCategory).ToList();
                    // Example: the category holds only file X and the replacement file is Y, so Y
                    // is added with Delete set. If the category holds zero files, two or more
                    // files, or only Y itself, nothing is added.
                    if (categoryFiles is {Count: 1})
                    {
                        if (categoryFiles[0].Id != fileToDelete.Id)
                        {
                            fileToDelete.Delete = true; //SetFilesToSave needs to indicate that it needs to be deleted
                            files.Add(fileToDelete); // The FileDTO that was just saved and has an ID (so goes th edit and not add route)
                        }
                    }
                }
            }
            
            foreach (var fileDTO in files)
            {
                // Files without a matching UploadFileData entry pass this check. When several
                // files fail, only the last one's long message is kept for the dialog.
                var uploadFile = UploadFileData.Where(x => x.FileId == fileDTO.Id).FirstOrDefault();
                if (uploadFile != null && uploadFile.HasUploadError)
                {
                    errorsPresent = true;
                    errorMessage = uploadFile.ErrorMsgLong;
                }
            }

            // The dialog shows the generic text followed by that last long message, and the method
            // returns before the required-upload check.
            if (errorsPresent)
            {
                ShowLoader = false;
                string title = FileHelpers.GetErrorMessageText("Title");
                string message = FileHelpers.GetErrorMessageText("Image", "plural") + "<br />" + errorMessage;
                MarkupString markupMessage = new MarkupString(message);
                await DialogService.ShowOkPromptAsync(title, markupMessage);
                return false;
            }
            
            // Only files that have an UploadFileData entry with an empty ErrorMsg count. The
            // filtered list is local and is used only for the required-upload check below.
            var confirmedFilesToSave = new List<DORLELIO.Shared.Core.DTOs.Shared.FileDTO>();
            if (files.Count > 0)
            {
                foreach(var fileDTO in files)
                {
                    var uploadFile = UploadFileData.Where(x => x.FileId == fileDTO.Id).FirstOrDefault();
                    if (uploadFile != null)
                    {
                        if (string.IsNullOrEmpty(uploadFile.ErrorMsg))
                        {
                            // Stores the file's URL on its upload entry as well.
                            uploadFile.ViewOnlyFullPath = fileDTO.FileUrl;
                            confirmedFilesToSave.Add(fileDTO);
                        }
                    }
                }
            }
            files = confirmedFilesToSave;

            // Example: RequiredUpload is true and there are two files, but neither has an
            // UploadFileData entry, so the confirmed list is empty and the dialog is shown.
            if (RequiredUpload && !files.Any())
            {
                await ShowMissingUploadDialog();
                return false;
            }
        }
        else
        {
            if (RequiredUpload)
            {
                await ShowMissingUploadDialog();
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Hides the loader, then shows the missing-upload message in an OK dialog.
    /// </summary>
    private async Task ShowMissingUploadDialog()
    {
        ShowLoader = false;
        string title = FileHelpers.GetErrorMessageText("Title");
        string message = FileHelpers.GetErrorMessageText("MissingImage");
        MarkupString markupMessage = new MarkupString(message);
        await DialogService.ShowOkPromptAsync(title, markupMessage);
    }
}
