/*
 * Blazor component that manages one upload category: it keeps working copies of the parent's file
 * list and per-file upload state, renders an upload box plus one tile per file, and reports every
 * change back through the parameters and change callbacks. Selecting a file adds a placeholder
 * entry. Progress events update a progress dictionary, and success events swap in the stored URL
 * or an error. Deleting a stored file only flags it, while a new file is dropped. Settings read
 * for the category feed the info tooltip and the long error texts. The upload box is hidden once
 * the non-deleted files of the category reach MaxFiles.
 */
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Blazor.Services.Settings.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Telerik.Blazor.Components;
using Mapster;
using MapsterMapper;

namespace DORLELIO.Blazor.Shared.Components;

public class FileUpload : ComponentBase
{
    [Parameter] public string Title { get; set; } = string.Empty;
    [Parameter] public List<FileDTO>? Files { get; set; }
    [Parameter] public UploadCustomValidation CustomValidation { get; set; } = UploadCustomValidation.Image;
    [Parameter] public string UploadCategory { get; set; }
    [Parameter] public bool MultipleFileUpload { get; set; } = true;
    [Parameter] public bool AllowDelete { get; set; } = true;
    [Parameter] public TopRowMode TopRowMode { get; set; }
    [Parameter] public EventCallback<bool> OnShowLoader { get; set; }
    [Parameter] public EventCallback<List<FileDTO>> OnFilesChanged { get; set; }
    [Parameter] public EventCallback<List<UploadFileData>> OnUploadFileDataChanged { get; set; }
    [Parameter] public List<UploadFileData> UploadFileData { get; set; } = new();
    [Parameter] public int? MaxFiles { get; set; }
    [Parameter] public bool ShowThumbnail { get; set; } = false;
    [Parameter] public EventCallback<List<FileUploadResultDTO>> OnUploadSuccess { get; set; }

    /// <summary>
    /// Filled by the reference capture in BuildRenderTree, keyed by the FileDTO rendered in each
    /// tile; an entry is overwritten on every render.
    /// </summary>
    private readonly Dictionary<FileDTO, DORLELIOImage> imageRef = new();
    /// <summary>
    /// Holds an entry only for uploads still running. OnSelect adds 0 for each valid file,
    /// OnProgress updates it and OnSuccess removes it, so an empty dictionary means no upload is
    /// pending.
    /// </summary>
    private readonly Dictionary<UploadFileData, int> progress = new();
    /// <summary>
    /// Set by UploadBox through UploadResultsChanged; OnSuccess iterates it, so it must have been
    /// set before the first success event arrives.
    /// </summary>
    private List<FileUploadResultDTO> uploadResults { get; set; }
    /// <summary>
    /// Collects names of uploaded files the server marked for scaling, across several OnSuccess
    /// calls, until the scaling prompt is shown.
    /// </summary>
    private List<string> filesToScale = new();
    /// <summary>
    /// The stored file displaced by a new selection in single mode; stays an empty FileDTO if
    /// nothing was displaced.
    /// </summary>
    private FileDTO replaceFile = new();
    private List<SettingDTO> settings { get; set; }
    private List<FileDTO> filesClone = new();
    private List<UploadFileData> uploadFileDataClone = new();

    [Inject] private IDialogService dialogService { get; set; }
    [Inject] private ISettingsDataService settingsDataService { get; set; }
    [Inject] private ILogger<FileUpload> logger { get; set; }
    [Inject] private IMapper mapper { get; set; }

    #region Lifecycle events

    protected override async Task OnInitializedAsync()
    {
        // All edits go to these mapped copies; the caller only sees them when UpdateFiles and
        // UpdateUploadFileData assign them back and raise the change callbacks.
        filesClone = Files.Adapt<List<FileDTO>>();
        uploadFileDataClone = UploadFileData.Adapt<List<UploadFileData>>();

        // The category's settings are used twice: to build the tooltip markup below and to fill in
        // the long error messages in OnSelect and OnSuccess.
        var settingsObjResult = await settingsDataService.ReadAsync(UploadCategory);
        settings = mapper.Map<List<SettingDTO>>(settingsObjResult);
        uploadInfo = FileHelpers.GenerateUploadinfo(settings);

        var preferences = await settingsDataService.ReadDefaultPreferencesAsync();
        // Without this key saveUrl stays null and is passed to UploadBox as such.
        if (preferences.ContainsKey("saveUrl"))
        {
            saveUrl = preferences["saveUrl"];
        }

        // Applies only when Title is exactly empty, not null. Later checks override earlier ones:
        // with Image and single mode the title goes from "Dokumente hochladen" to "Dokument
        // hochladen", skips the DocumentImage block and ends as "Bild hochladen".
        if (Title == string.Empty)
        {
            Title = "Dokumente hochladen";
             if (!MultipleFileUpload)
            {
                Title = "Dokument hochladen";
            }
            if (CustomValidation == UploadCustomValidation.DocumentImage)
            {
                Title = "Dokumente/Bilder hochladen";
                if (!MultipleFileUpload)
                {
                    Title = "Dokument/Bild hochladen";
                }
            }
            if (CustomValidation == UploadCustomValidation.Image)
            {
                Title = "Bilder hochladen";
                if (!MultipleFileUpload)
                {
                    Title = "Bild hochladen";
                }
            }
        }

        // Clears the loader once settings and title are ready.
        await OnShowLoader.InvokeAsync(false);
    }

    protected override void OnParametersSet()
    {
        // New parameters may change Files or MaxFiles, so the upload box visibility is recomputed.
        ValidateMaxImageCount();
    }

    #endregion

    #region Event Methods

    /// <summary>
    /// Finds the state entry and the working file by Id. First throws if either is missing, and the
    /// catch below logs it. Files that failed to upload are removed without asking; others get a
    /// yes/no prompt worded for images or other files.
    /// </summary>
    public async void OnDelete(FileDTO fileDTO)
    {
        try
        {
            var uploadFileData = uploadFileDataClone.Where(x => x.FileId == fileDTO.Id).First();
            var file = filesClone.Where(x => x.Id == fileDTO.Id).First();
            var deleteItem = false;
            if (!uploadFileData.HasUploadError)
            {
                if (file.FileType == FileType.Image)
                {
                    deleteItem = await dialogService.ShowYesNoPromptAsync(FileHelpers.GetMessage("TitleImageDelete"), FileHelpers.GetMessage("MessageImageDelete"));
                }
                else
                {
                    deleteItem = await dialogService.ShowYesNoPromptAsync(FileHelpers.GetMessage("TitleFileDelete"), FileHelpers.GetMessage("MessageFileDelete"));
                }
            }
            else
            {
                deleteItem = true;
            }

            if (deleteItem)
            {
                // Stored files are only flagged, so the tile shows a delete badge and
                // ValidateMaxImageCount stops counting them; new files are dropped from both
                // lists.
                if (!file.IsNew)
                {
                    file.Delete = true;
                }
                else
                {
                    filesClone.Remove(fileDTO);
                    uploadFileDataClone.Remove(uploadFileData);
                }
                await UpdateUploadFileData();
                await UpdateFiles();
                // OnDelete runs as async void from the OnRemove lambda, so the render after that
                // callback can happen before the prompt is answered; this call renders the result
                // of the deletion.
                StateHasChanged();
            }

        }
        catch (Exception e)
        {
            logger.LogError(e, "OnDelete()");
        }
    }

    /// <summary>
    /// Shows the loader and adds a placeholder tile at once. The Id comes from the upload id, so
    /// OnProgress and OnSuccess can later find the same entries.
    /// </summary>
    public async Task OnSelect(UploadFileInfo uploadFileInfo)
    {
        var newFile = new FileDTO();
        await OnShowLoader.InvokeAsync(true);

        // In single mode, an already stored file of this category is remembered as replaceFile.
        // The entries of this category in the lists below are then replaced by the new file alone.
        if (!MultipleFileUpload)
        {
            if (filesClone.Any(x => x.UploadFileCategory.Equals(UploadCategory)))
            {
                var oldFile = filesClone.FirstOrDefault(x => x.UploadFileCategory.Equals(UploadCategory));
                // Only a stored file is remembered; a new file that is replaced by another new one
                // is simply dropped.
                if (!oldFile.IsNew)
                {
                    replaceFile = oldFile;
                }
            }
        }

        newFile.Id = Guid.Parse(uploadFileInfo.Id);
        // Default image or file-icon paths serve as placeholders until OnSuccess sets the real
        // URL.
        newFile.FileUrl = FileHelpers.GetMessage("DefaultImagePath");
        newFile.IsNew = true;
        newFile.FileName = uploadFileInfo.Name;
        newFile.FileType = FileHelpers.GetFileTypeByExtension(uploadFileInfo.Extension);
        newFile.TextInputReadonly = false;
        newFile.TextInputLabelText = FileHelpers.GetMessage("LabelImageName");
        newFile.UploadFileCategory = UploadCategory;
        if (newFile.FileType == FileType.Document)
        {
            newFile.TextInputLabelText = FileHelpers.GetMessage("LabelFileName");
            newFile.FileUrl = FileHelpers.GetMessage("DefaultFileIconPath");
        }
        newFile.FileLabel = Path.GetFileNameWithoutExtension(newFile.FileName);
        newFile.PreviewIconUrl = newFile.FileUrl;

        var uploadFileData = new UploadFileData
        {
            FileId = newFile.Id,
            IsPreview = true,
            ErrorMsg = "",
            ErrorMsgLong = ""
        };

        // Only valid files get a progress entry, so rejected files never keep the dictionary
        // non-empty and never delay the scaling prompt in OnSuccess.
        if (!uploadFileInfo.InvalidExtension && !uploadFileInfo.InvalidMinFileSize && !uploadFileInfo.InvalidMaxFileSize)
        {
            uploadFileData.ShowProgress = true;
            uploadFileData.HasUploadError = false;
            progress[uploadFileData] = 0;
        }
        else
        {
            uploadFileData.ShowProgress = false;
            uploadFileData.HasUploadError = true;

            if (uploadFileInfo.InvalidExtension)
            {
                uploadFileData.ErrorMsg = FileHelpers.GetErrorMessage("InvalidExtension", "short");
                uploadFileData.ErrorMsgLong = FileHelpers.GetErrorMessage("InvalidExtension", "long", settings);
            }

            // When several flags are set, later checks overwrite the message: a max-size error
            // wins over a min-size error, which wins over an extension error.
            if (uploadFileInfo.InvalidMinFileSize)
            {
                uploadFileData.ErrorMsg = FileHelpers.GetErrorMessage("InvalidMinFileSize", "short");
                uploadFileData.ErrorMsgLong = FileHelpers.GetErrorMessage("InvalidMinFileSize", "long", settings);
            }

            if (uploadFileInfo.InvalidMaxFileSize)
            {
                uploadFileData.ErrorMsg = FileHelpers.GetErrorMessage("InvalidMaxFileSize", "short");
                uploadFileData.ErrorMsgLong = FileHelpers.GetErrorMessage("InvalidMaxFileSize", "long", settings);
            }
        }

        if (uploadFileDataClone == null)
        {
            uploadFileDataClone = new List<UploadFileData>();
        }

        if (MultipleFileUpload)
        {
            uploadFileDataClone.Add(uploadFileData);
        }
        else
        {
            uploadFileDataClone.RemoveAll(d => filesClone?.Any(f => f.Id == d.FileId && f.UploadFileCategory.Equals(UploadCategory)) == true);
            uploadFileDataClone.Add(uploadFileData);
        }

        if (filesClone == null)
        {
            filesClone = new List<FileDTO>();
        }

        if (MultipleFileUpload)
        {
            filesClone.Add(newFile);
        }
        else
        {
            filesClone.RemoveAll(x => x.UploadFileCategory.Equals(UploadCategory));
            filesClone.Add(newFile);
        }

        await UpdateUploadFileData();
        await UpdateFiles();
    }

    /// <summary>
    /// Handles one finished upload. It matches the upload result by file Id, ends progress for that
    /// file and applies either the error texts or the stored path, then decides on scaling once no
    /// upload is pending.
    /// </summary>
    public async Task OnSuccess(UploadFileInfo uploadFileInfo)
    {
        var fileId = Guid.Parse(uploadFileInfo.Id);
        var forceScaling = false;
        var fileTypeByExtension = FileHelpers.GetFileTypeByExtension(uploadFileInfo.Extension);

        foreach (var uploadResultDTO in uploadResults)
        {
            var imageId = uploadResultDTO.Id;
            if (imageId == fileId)
            {
                var fileToChange = filesClone.Where(x => x.Id == imageId).FirstOrDefault();
                var uploadFileDataToChange = uploadFileDataClone.Where(x => x.FileId == fileToChange.Id).FirstOrDefault();
                progress.Remove(uploadFileDataToChange);
                uploadFileDataToChange.ShowProgress = false;
                fileToChange.IsNew = true;

                if (!uploadResultDTO.Uploaded)
                {
                    uploadFileDataToChange.ErrorMsg = FileHelpers.GetErrorMessage(uploadResultDTO.FileUploadStatus.ToString(), "short");
                    uploadFileDataToChange.ErrorMsgLong = FileHelpers.GetErrorMessage(uploadResultDTO.FileUploadStatus.ToString(), "long", settings);
                    uploadFileDataToChange.HasUploadError = true;
                }
                else
                {
                    if (uploadResultDTO.Scale)
                    {
                        // showScaleMessage is a field, so a request from an earlier file in the
                        // same batch survives until the prompt is shown.
                        showScaleMessage = true;
                        filesToScale.Add(uploadFileInfo.Name);
                        fileToChange.Scale = true;
                    }

                    if (uploadResultDTO.ForceScale)
                    {
                        forceScaling = true;
                        // A forced scale suppresses the prompt, even one requested by an earlier
                        // file of the batch.
                        showScaleMessage = false;
                    }

                    fileToChange.IsNew = true;
                    // A missing path becomes an empty URL; only images also get it as their
                    // preview.
                    var filePath = uploadResultDTO.FilePath != null ? uploadResultDTO.FilePath : "";
                    fileToChange.FileUrl = filePath;

                    if (fileToChange.FileType == FileType.Image)
                    {
                        fileToChange.PreviewIconUrl = filePath;
                    }
                }
            }
        }

        // Waits for the last pending upload (empty progress) and an image extension before asking.
        // Declining sets Scale to false on every working file, not just the listed ones, while
        // forced scaling sets it to true on every file.
        if (fileTypeByExtension == FileType.Image && progress.Count == 0)
        {
            if (showScaleMessage)
            {
                var filesToScaleString = "";

                foreach (var name in filesToScale)
                {
                    filesToScaleString += "<li>" + name + "</li>";
                }

                var messageString = FileHelpers.GetMessage("MessageScale");
                messageString += "<br /><ul>" + filesToScaleString + "</ul>";

                if (!await dialogService.ShowYesNoPromptAsync(FileHelpers.GetMessage("TitleScale"), messageString))
                {
                    foreach (var image in filesClone)
                    {
                        image.Scale = false;
                    }
                }

                filesToScale = new List<string>();
                showScaleMessage = false;
            }
            else if (forceScaling)
            {
                foreach(var image in filesClone)
                {
                    image.Scale = true;
                }
            }
        }

        if(OnUploadSuccess.HasDelegate)
        {
            // Passes the whole result list, not only the entry for this file.
            await OnUploadSuccess.InvokeAsync(uploadResults);
        }

        await UpdateUploadFileData();
        await UpdateFiles();

        // Hides the loader shown in OnSelect.
        await OnShowLoader.InvokeAsync(false);
    }

    /// <summary>
    /// Sets the label on the tile's DTO and on every working copy with the same Id, in case they
    /// are different instances.
    /// </summary>
    public void TextChanged(FileDTO fileDTO, string text)
    {
        try
        {
            fileDTO.FileLabel = text;
            if (filesClone != null)
            {
                foreach (var image in filesClone)
                {
                    if (image.Id == fileDTO.Id)
                    {
                        image.FileLabel = text;
                    }
                }
            }
        }
        catch (Exception e)
        {
            logger.LogError(e, "TextChanged()");
        }
    }

    /// <summary>
    /// Looks up the state entry by the upload id and stores the reported progress as an int for the
    /// tile's progress display.
    /// </summary>
    public void OnProgress (UploadFileInfo uploadFileInfo)
    {
        var fileId = Guid.Parse(uploadFileInfo.Id);
        var fileUploadData = uploadFileDataClone.Where(x => x.FileId == fileId).FirstOrDefault();
        progress[fileUploadData] = (int)uploadFileInfo.Progress;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Returns the stored file displaced in single mode, or the initial empty FileDTO if none was
    /// displaced.
    /// </summary>
    public FileDTO GetReplacementFile()
    {
        return replaceFile;
    }

    public List<FileUploadResultDTO> GetUploadResults()
    {
        return uploadResults;
    }

    /// <summary>
    /// Pushes the working list to the parent first, so the change callback fires before the list is
    /// returned.
    /// </summary>
    public async Task<List<FileDTO>> GetFiles()
    {
        await UpdateFiles();
        return filesClone;
    }

    public async Task<List<UploadFileData>> GetUploadFileData()
    {
        await UpdateUploadFileData();
        return uploadFileDataClone;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Assigns the parameter directly so the next render uses the working list. Visibility is
    /// revalidated afterwards because adds and deletes change the count.
    /// </summary>
    private async Task UpdateFiles()
    {
        Files = filesClone;
        await OnFilesChanged.InvokeAsync(filesClone);
        ValidateMaxImageCount();
    }

    private async Task UpdateUploadFileData()
    {
        UploadFileData = uploadFileDataClone;
        await OnUploadFileDataChanged.InvokeAsync(uploadFileDataClone);
    }

    private void ValidateMaxImageCount()
    {
        // Shows the box when MaxFiles or Files is null. Otherwise only non-deleted files of this
        // category count: with MaxFiles 3, two such files give 2 < 3 and the box is shown, and a
        // third hides it.
        if (MaxFiles != null && Files != null ? Files.Where(x => x.UploadFileCategory.Equals(UploadCategory) && !x.Delete).Count() < MaxFiles : true)
        {
            uploadBoxClass = "";
        }
        else
        {
            // Holds an inline style, not a class; it is applied to the wrapper div's style
            // attribute.
            uploadBoxClass = "display:none";
        }
    }


    #endregion

    #region Rendering

    /// <summary>
    /// Sequence numbers are fixed per source position, as Blazor's diffing needs. The title gets
    /// the limit appended, e.g. "Bild hochladen" with MaxFiles 1 gives "Bild hochladen  (Max.: 1)"
    /// with two spaces.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var maxFilesText = "";
        if (MaxFiles.HasValue)
        {
            maxFilesText = $" (Max.: {MaxFiles.Value})";
        }

        builder.OpenComponent<Card>(0);
        builder.AddAttribute(1, "CardTitle", Title + " " + maxFilesText);
        builder.AddAttribute(2, "CardBodyClass", "grid-container-6");
        builder.AddAttribute(3, "CardHeaderChildContent", (RenderFragment)(headerBuilder =>
        {
            // A fresh Guid keeps the tooltip target id unique when several instances share a page;
            // the id changes on every render.
            var tooltipId = $"tooltip_hotelinformation_{Guid.NewGuid()}";
            headerBuilder.OpenElement(4, "div");
            headerBuilder.AddAttribute(5, "id", tooltipId);
            headerBuilder.AddAttribute(6, "class", "btn btn-info-white");
            headerBuilder.AddAttribute(7, "style", "margin-top:-1px");
            headerBuilder.AddMarkupContent(8, "<span class=\"fa-solid fa-info\"></span>");
            headerBuilder.CloseElement();

            headerBuilder.OpenComponent<STTooltip>(10);
            headerBuilder.AddAttribute(11, "TargetId", tooltipId);
            headerBuilder.AddAttribute(12, "TooltipContent", (RenderFragment<STTooltip>)(context => contentBuilder =>
            {
                contentBuilder.AddContent(13, uploadInfo);
            }));
            headerBuilder.CloseComponent();
        }));
        builder.AddAttribute(14, "CardBodyChildContent", (RenderFragment)(bodyBuilder =>
        {
            bodyBuilder.OpenElement(15, "div");
            bodyBuilder.AddAttribute(16, "style", uploadBoxClass);
            bodyBuilder.OpenComponent<UploadBox>(17);
            bodyBuilder.AddAttribute(18, "SaveUrl", saveUrl);
            bodyBuilder.AddAttribute(19, "CssClass", "white-box");
            bodyBuilder.AddAttribute(20, "OnSelectHandler", EventCallback.Factory.Create<UploadFileInfo>(this, OnSelect));
            bodyBuilder.AddAttribute(21, "OnProgressHandler", EventCallback.Factory.Create<UploadFileInfo>(this, OnProgress));
            bodyBuilder.AddAttribute(22, "OnSuccessHandler", EventCallback.Factory.Create<UploadFileInfo>(this, OnSuccess));
            bodyBuilder.AddAttribute(23, "UploadCategory", UploadCategory);
            bodyBuilder.AddAttribute(24, "Multiple", MultipleFileUpload);
            bodyBuilder.AddAttribute(25, "CustomValidation", CustomValidation);
            bodyBuilder.AddAttribute(26, "UploadResults", uploadResults);
            // Receives UploadBox's result list; OnSuccess relies on this binding being set.
            bodyBuilder.AddAttribute(27, "UploadResultsChanged", EventCallback.Factory.Create<List<FileUploadResultDTO>>(this, value => uploadResults = value));
            bodyBuilder.CloseComponent();
            bodyBuilder.CloseElement();

            // A tile is drawn only for files of this category that also have an UploadFileData
            // entry; files without an entry are skipped.
            if (Files != null)
            {
                foreach (var file in Files)
                {
                    if (file.UploadFileCategory.Equals(UploadCategory))
                    {
                        var fileData = UploadFileData?.Where(x => x.FileId == file.Id).FirstOrDefault();
                        if (fileData != null)
                        {
                            bodyBuilder.OpenElement(28, "div");
                            bodyBuilder.AddAttribute(29, "class", "white-box d-flex flex-column align-items-center justify-content-center");
                            bodyBuilder.OpenComponent<DORLELIOImage>(30);
                            bodyBuilder.AddAttribute(31, "ShowPreviewBadge", fileData.IsPreview);
                            bodyBuilder.AddAttribute(32, "ShowProgress", fileData.ShowProgress);
                            bodyBuilder.AddAttribute(33, "ShowDeleteBadge", file.Delete);
                            bodyBuilder.AddAttribute(34, "ShowDeleteButton", AllowDelete);
                            bodyBuilder.AddAttribute(35, "ShowThumbnail", ShowThumbnail);
                            // Files with no pending upload show 0.
                            bodyBuilder.AddAttribute(36, "Progress", progress.ContainsKey(fileData) ? progress[fileData] : 0);
                            bodyBuilder.AddAttribute(37, "ErrorMsg", fileData.ErrorMsg);
                            // OnDelete is async void, so this callback returns before the delete
                            // prompt completes.
                            bodyBuilder.AddAttribute(38, "OnRemove", EventCallback.Factory.Create(this, () => OnDelete(file)));
                            bodyBuilder.AddAttribute(39, "TopRowMode", TopRowMode);
                            bodyBuilder.AddAttribute(40, "FileDTO", file);
                            bodyBuilder.AddAttribute(41, "TextChanged", EventCallback.Factory.Create<string>(this, text => TextChanged(file, text)));
                            bodyBuilder.AddComponentReferenceCapture(42, value => imageRef[file] = (DORLELIOImage)value);
                            bodyBuilder.CloseComponent();
                            bodyBuilder.CloseElement();
                        }
                    }
                }
            }
        }));
        builder.CloseComponent();
    }

    #endregion

    #region Private properties

    private string uploadBoxClass;
    private string saveUrl;
    /// <summary>
    /// Tooltip markup built from the category settings in OnInitializedAsync.
    /// </summary>
    private MarkupString uploadInfo;
    private bool showScaleMessage = false;

    #endregion
}
