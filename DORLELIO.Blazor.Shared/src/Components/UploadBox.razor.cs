/*
 * Wraps a Telerik upload control and drives its limits from stored settings. On initialization it
 * loads the settings for UploadCategory plus a fallback "Uploads" set, and each limit property
 * looks its key up in the category list first, then in the fallback, parsing the value to an int,
 * bool or list. Blazor calls OnParametersSet after OnInitializedAsync completes, so the German
 * hint texts are built from loaded settings. Upload events attach the category, a name-to-id map
 * and optionally the settings to the request. Success responses are appended to UploadResults and
 * pushed back to the parent.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Services.Settings.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Models;
using Telerik.Blazor.Components;

using MapsterMapper;
using Mapster;
using Newtonsoft.Json;

namespace DORLELIO.Blazor.Shared.Components
{
    public partial class UploadBox
    {
        [Parameter] public string? SaveUrl { get; set; } = "";
        [Parameter] public string? UploadCategory { get; set; } = "";
        [Parameter] public string CssClass { get; set; } = String.Empty;

        [Inject]
        IMapper mapper { get; set; } = null!;

        [Inject]
        ISettingsDataService settingsDataService { get; set; } = null!;

        /// <summary>
        /// A CSS rule that hides the Telerik action buttons (the k-actions bar) inside elements
        /// with the uploadBox class.
        /// </summary>
        private string uploadControlsClass { get; set; } = "";

        /// <summary>
        /// Holds a per-instance class name made from "c" plus a random string, followed by
        /// "xxnone".
        /// </summary>
        private string uploaderClass { get; set; } = "";

        MarkupString msgFileSizeFromTo;
        MarkupString msgScaleImages;

        private List<SettingDTO> settings = new List<SettingDTO>();
        private List<SettingDTO> defaultSettings = new List<SettingDTO>();

        [Parameter]
        public List<FileUploadResultDTO> UploadResults { get; set; }

        [Parameter]
        public EventCallback<List<FileUploadResultDTO>> UploadResultsChanged { get; set; }

        [Parameter]
        public EventCallback<UploadFileInfo> OnSelectHandler { get; set; }

        [Parameter]
        public EventCallback<UploadFileInfo> OnProgressHandler { get; set; }

        [Parameter]
        public EventCallback<UploadFileInfo> OnSuccessHandler { get; set; }

        [Parameter]
        public EventCallback<UploadFileInfo> OnErrorHandler { get; set; }

        [Parameter]
        public bool Multiple { get; set; } = false;

        [Parameter]
        public UploadCustomValidation CustomValidation { get; set; } = UploadCustomValidation.None;

        /// <summary>
        /// These limit properties have no cached value: every read re-maps both settings lists and
        /// repeats the lookup, returning 0 when neither list has the key.
        /// </summary>
        private int maxFileSize
        {
            get { return SetIntPreference("MaxFileSize"); }
        }

        private int minFileSize
        {
            get { return SetIntPreference("MinFileSize"); }
        }

        private int maxWidth
        {
            get { return SetIntPreference("MaxWidth"); }
        }

        private int minWidth
        {
            get { return SetIntPreference("MinWidth"); }
        }

        private int maxHeight
        {
            get { return SetIntPreference("MaxHeight"); }
        }

        private int minHeight
        {
            get { return SetIntPreference("MinHeight"); }
        }

        private int scaleWidth
        {
            get { return SetIntPreference("ScaleWidth"); }
        }

        private int scaleHeight
        {
            get { return SetIntPreference("ScaleHeight"); }
        }

        private List<string> allowedExtensions
        {
            get { return SetListStringPreferences("AllowedFileTypes"); }
        }

        private bool forceScale
        {
            get { return SetBoolPreference("ForceScale"); }
        }

        private TelerikUpload uploadRef { get; set; } = null!;

        protected override async Task OnInitializedAsync()
        {
            // With a random file name such as "ab12cd34.xyz", the dot is removed, giving
            // "cab12cd34xyz xxnone".
            uploaderClass = "c" + GetRandomString() + " xxnone";

            uploadControlsClass = ".uploadBox .k-actions{display:none !important;}";

            var settings = await settingsDataService.ReadAsync(UploadCategory);
            this.settings = settings.ToList();

            // The "Uploads" category supplies defaults for any key missing from the
            // category-specific settings.
            this.defaultSettings = (await settingsDataService.ReadAsync("Uploads")).ToList();
        }

        protected override void OnParametersSet()
        {
            // Both limits set gives a range text. If only the minimum is set, neither branch
            // matches and no size text is produced.
            if (minFileSize != 0 && maxFileSize != 0) {
                msgFileSizeFromTo = (MarkupString)$"Dateigröße: {minFileSize.ToHumanReadableFilesize()} - {maxFileSize.ToHumanReadableFilesize()} <br />";
            }

            if (minFileSize == 0 && maxFileSize != 0) {
                msgFileSizeFromTo = (MarkupString)$"Dateigröße: Maximal {maxFileSize.ToHumanReadableFilesize()} <br />";
            }

            // The full text needs every scale and bound value to be non-zero. The next block
            // covers a scale size without a complete set of bounds.
            if (scaleHeight != 0 && scaleWidth != 0 && minWidth != 0 && maxWidth != 0 && minHeight != 0 && maxHeight != 0) {
                msgScaleImages = (MarkupString)$"Die optimale Bildgröße beträgt {scaleWidth} X {scaleHeight} px ({minWidth} X {minHeight} px - {maxWidth} X {maxHeight} px)";
            }

            if (scaleHeight != 0 && scaleWidth != 0) {
                if (minWidth == 0 || maxWidth == 0 || minHeight == 0 || maxHeight == 0) {
                    msgScaleImages = (MarkupString)$"Die optimale Bildgröße beträgt {scaleWidth} X {scaleHeight} px";
                }
            }
        }

        private static string GetRandomString()
        {
            // Path.GetRandomFileName returns an 8.3 style name, so removing the dot leaves 11
            // random characters.
            return Path.GetRandomFileName().Replace(".", "");
        }

        private string GetStringPreference(string preference)
        {
            // The category settings win; the default list is searched only when the category has
            // no match.
            var setting = SettingsHelper.GetSetting(preference, mapper.Map<List<SettingDTO>>(settings));

            if (setting == null) {
                setting = SettingsHelper.GetSetting(preference, mapper.Map<List<SettingDTO>>(defaultSettings));
            }

            return setting;
        }

        public async Task OnUpload(UploadEventArgs args)
        {
            await Task.Run(() =>
            {
                // An upload without files adds nothing to the request.
                if (args.Files.Count == 0) {
                    return;
                }

                if (CustomValidation != UploadCustomValidation.None) {
                    var filteredSettings = settings.Adapt<List<SettingDTO>>();

                    // Only the category-specific settings are serialized here; the "Uploads"
                    // defaults are not included.
                    args.RequestData.Add("settings", JsonConvert.SerializeObject(settings));
                }

                args.RequestData.Add("category", UploadCategory);

                // Maps each file name to its id. Dictionary.Add throws on two files with the same
                // name, and Guid.Parse throws if an id is not in GUID format.
                var idDTOs = new Dictionary<string, Guid>();
                foreach (var file in args.Files) {
                    idDTOs.Add(file.Name, global::System.Guid.Parse(file.Id));
                }

                // The server receives the map as JSON, for example {"a.png":"<guid>"}.
                args.RequestData.Add("fileIds", JsonConvert.SerializeObject(idDTOs));

                return;
            });
        }

        public async Task OnProgress(UploadProgressEventArgs e)
        {
            foreach (var file in e.Files) {
                await OnProgressHandler.InvokeAsync(file);
            }
        }

        public async Task OnError(Telerik.Blazor.Components.UploadErrorEventArgs e)
        {
            await Task.CompletedTask;
        }

        public async Task OnSelect(UploadSelectEventArgs args)
        {
            foreach (var file in args.Files) {
                await OnSelectHandler.InvokeAsync(file);
            }
        }

        public async Task OnSuccess(UploadSuccessEventArgs args)
        {
            // In single mode every success starts a new list, so only the latest result is kept.
            if (Multiple == false) {
                UploadResults = new List<FileUploadResultDTO>();
            }

            var fileUploadResult = new FileUploadResultDTO();
            var fileUploadResults = JsonConvert.DeserializeObject<List<FileUploadResultDTO>>(args.Request.ResponseText);
            // Only the first entry of the server's JSON array is taken as this upload's result.
            var images = fileUploadResults[0];

            // Covers Multiple being true while the parent passed no list.
            if (UploadResults == null) {
                UploadResults = new List<FileUploadResultDTO>();
            }

            UploadResults.Add(images);
            // Raising the changed callback lets a parent bound with @bind-UploadResults receive
            // the updated list.
            await UploadResultsChanged.InvokeAsync(UploadResults);

            // File-level success callbacks fire only after the result list has been published.
            foreach (var file in args.Files) {
                await OnSuccessHandler.InvokeAsync(file);
            }
        }

        private int SetIntPreference(string preference)
        {
            string setting = GetStringPreference(preference);

            int intPreference = 0;
            if (setting is not null && setting != string.Empty) {
                // A non-numeric value makes Convert.ToInt32 throw a FormatException, while null or
                // empty gives 0.
                intPreference = Convert.ToInt32(setting);
            }

            return intPreference;
        }

        private bool SetBoolPreference(string preference)
        {
            string setting = GetStringPreference(preference);

            bool boolPreference = false;
            if (setting is not null && setting != string.Empty) {
                // Convert.ToBoolean accepts "true" or "false" in any letter case and throws on
                // other text.
                boolPreference = Convert.ToBoolean(setting);
            }

            return boolPreference;
        }

        private List<string> SetListStringPreferences(string preference)
        {
            List<string> ListStringPreferences = new List<string>();
            string setting = GetStringPreference(preference);

            if (setting is not null && setting != String.Empty) {
                // Entries are split on commas without trimming, so "jpg, png" yields "jpg" and "
                // png" with a leading space.
                ListStringPreferences = setting.Split(',').ToList();
            } else {
                ListStringPreferences = new List<string>();
            }

            return ListStringPreferences;
        }

    }
}
