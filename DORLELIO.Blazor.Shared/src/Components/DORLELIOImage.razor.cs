/*
 * Shows one uploaded file as a tile: a document appears as a clickable preview icon that downloads
 * the file through a JavaScript function, and any other file appears as an image that first tries
 * a "tn_"-prefixed thumbnail and falls back to the full URL if that fails to load.
 * OnParametersSetAsync derives the thumbnail URL from FileDTO.FileUrl, and BuildRenderTree reads
 * it together with the parameters. In Edit mode the tile adds a delete button or a pending-delete
 * badge, plus a preview badge and an error badge. Parameters switch the title input and the upload
 * progress bar on or off. Removal and title edits are not applied here; they are raised to the
 * parent through OnRemove and TextChanged.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.Helpers;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Components.Text;

namespace DORLELIO.Blazor.Shared.Components
{
    public class DORLELIOImage : ComponentBase
    {
        [Inject]
        public ILogger<DORLELIOImage> Logger { get; set; }

        [Inject]
        public IJSRuntime JSRuntime { get; set; }

        [Parameter]
        public FileDTO FileDTO { get; set; }

        [Parameter]
        public string Style { get; set; } = "";

        [Parameter]
        public bool ShowDeleteButton { get; set; } = true;

        [Parameter]
        public bool ShowDeleteBadge { get; set; } = false;

        [Parameter]
        public bool ShowPreviewBadge { get; set; } = false;

        [Parameter]
        public bool ShowTitleInput { get; set; } = true;

        [Parameter]
        public bool ShowProgress { get; set; } = false;

        [Parameter]
        public bool TitleInputReadonly { get; set; } = false;

        [Parameter]
        public int Progress { get; set; } = 0;

        [Parameter]
        public bool ShowThumbnail { get; set; } = false;

        [Parameter]
        public EventCallback<int> ProgressChanged { get; set; }

        [Parameter]
        public string ErrorMsg { get; set; } = "";
        /// <summary>
        /// Edit turns on the delete, preview and error badges, and Details forces the title input
        /// to read-only.
        /// </summary>
        [Parameter]
        public DORLELIO.Blazor.Shared.Enums.TopRowMode TopRowMode { get; set; }

        [Parameter]
        public EventCallback<string> TextChanged { get; set; }

        [Parameter]
        public EventCallback OnRemove { get; set; }

        private FileType? fileType;
        /// <summary>
        /// Image src for non-document files; it stays empty until parameters arrive with
        /// ShowThumbnail true, and it keeps its last value if ShowThumbnail later turns false.
        /// </summary>
        private string thumbnailUrl = string.Empty;

        /// <summary>
        /// Runs before each render that follows a parameter update; FileDTO must be non-null
        /// because it is dereferenced here.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            await Task.Run(() =>
            {
                var fileTypeExtension = Path.GetExtension(FileDTO.FileUrl);
                fileType = FileHelpers.GetFileTypeByExtension(fileTypeExtension);
            });

            if (ShowThumbnail == true)
            {
                // Prefixes the last '/'-separated segment with "tn_", so "/files/7/photo.jpg"
                // becomes "/files/7/tn_photo.jpg"; a URL with no '/' is prefixed as a whole.
                char pathSeperator = Path.AltDirectorySeparatorChar;
                string[] pathSplitted = FileDTO.FileUrl.Split(pathSeperator);
                string fileName = pathSplitted[pathSplitted.Length - 1];
                string thumbnailFileName = "tn_" + fileName;
                pathSplitted[pathSplitted.Length - 1] = thumbnailFileName;
                thumbnailUrl = String.Join(pathSeperator, pathSplitted);
            }
        }

        /// <summary>
        /// Loads the file over HTTP into memory, then passes its bytes, a file name and a MIME type
        /// to the JavaScript function BlazorDownloadFile; any failure is only logged, so the user
        /// sees no message.
        /// </summary>
        private async Task DownloadFile()
        {
            try
            {
                HttpClient http = new();
                var data = await http.GetStreamAsync(FileDTO.FileUrl);

                if (data != null)
                {
                    var fileStream = new MemoryStream();
                    await data.CopyToAsync(fileStream);

                    using var streamRef = new DotNetStreamReference(stream: fileStream);

                    // The MIME type comes from the URL's extension and is mapped back to an
                    // extension for the saved file name.
                    string fileType = FileHelpers.GetTypeByExtension(Path.GetExtension(FileDTO.FileUrl));
                    string fileEnding = FileHelpers.GetExtensionByMimeType(fileType);
                    string fileName = String.Empty;
                    // Only an exactly empty label falls back to FileName; otherwise the label plus
                    // the derived extension becomes the name.
                    if (FileDTO.FileLabel != String.Empty)
                    {
                        fileName = FileDTO.FileLabel + fileEnding;
                    }
                    else
                    {
                        fileName = FileDTO.FileName;
                    }

                    await JSRuntime.InvokeVoidAsync("BlazorDownloadFile", fileName, fileType, fileStream.ToArray());
                }
            }
            catch (Exception exc)
            {
                Logger.LogError(exc, "DownloadFile");
            }
        }

        /// <summary>
        /// Public so that a parent holding a reference can trigger it as well; it does nothing when
        /// no handler is bound, and it logs handler exceptions instead of rethrowing them.
        /// </summary>
        public async Task Remove()
        {
            try
            {
                if (OnRemove.HasDelegate)
                {
                    await OnRemove.InvokeAsync();
                }
            }
            catch (Exception exc)
            {
                Logger.LogError(exc, "Remove()");
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "picTxtbox");

            // Documents get a clickable preview icon that starts DownloadFile; every other
            // FileType is shown as the image itself.
            if (FileDTO.FileType == FileType.Document)
            {
                builder.OpenElement(3, "span");
                builder.AddAttribute(4, "onclick", (Func<Task>)(() => DownloadFile()));
                builder.AddAttribute(5, "style", "cursor:pointer");
                builder.AddAttribute(6, "title", "Download " + FileDTO.FileLabel);

                builder.OpenElement(8, "img");
                builder.AddAttribute(9, "src", FileDTO.PreviewIconUrl);
                builder.AddAttribute(10, "style", "object-fit:scale-down; width:100% !important");
                builder.CloseElement();

                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(12, "img");
                builder.AddAttribute(13, "src", thumbnailUrl);
                // If the thumbnail fails to load, the browser swaps in the full FileUrl; the URL
                // is JavaScript-escaped so that it fits inside the single-quoted inline literal,
                // and a null URL becomes empty.
                builder.AddAttribute(14, "onerror", "this.src = '" + System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(FileDTO.FileUrl ?? string.Empty) + "';");
                builder.AddAttribute(15, "style", "width:100% !important");
                builder.CloseElement();
            }

            if (TopRowMode == DORLELIO.Blazor.Shared.Enums.TopRowMode.Edit)
            {
                if (ShowDeleteButton)
                {
                    // ShowDeleteBadge swaps the trash button for a fixed notice; neither appears
                    // unless ShowDeleteButton is true.
                    if (!ShowDeleteBadge)
                    {
                        builder.OpenElement(17, "div");
                        builder.AddAttribute(18, "class", "toolbar");

                        builder.OpenComponent<STButton>(20);
                        builder.AddAttribute(21, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Remove));
                        builder.AddAttribute(22, "CssClass", "w-fit-content");
                        builder.AddAttribute(23, "ChildContent", (RenderFragment)(buttonBuilder =>
                        {
                            buttonBuilder.AddMarkupContent(24, "<span class=\"fa-solid fa-trash-can icon-hover\"></span>");
                        }));
                        builder.CloseComponent();

                        builder.CloseElement();
                    }
                    else
                    {
                        builder.AddMarkupContent(25, "<div class=\"deleteBadge\">Wird beim Speichern gelöscht...</div>");
                    }
                }

                // An error message takes precedence, so the preview badge is hidden whenever
                // ErrorMsg is non-empty.
                if (ShowPreviewBadge && string.IsNullOrEmpty(ErrorMsg))
                {
                    builder.AddMarkupContent(26, "<div class=\"notSavedBadge\">Vorschau</div>");
                }

                if (!string.IsNullOrEmpty(ErrorMsg))
                {
                    builder.OpenElement(27, "div");
                    builder.AddAttribute(28, "class", "errorBadge");
                    builder.AddContent(30, ErrorMsg);
                    builder.CloseElement();
                }
            }

            if (ShowTitleInput)
            {
                builder.AddMarkupContent(31, "<br>\r\n        ");

                builder.OpenElement(32, "div");
                builder.AddAttribute(33, "class", "d-flex img-headline");

                builder.OpenComponent<STTextInput>(35);
                // The input becomes read-only if any of three sources asks for it: Details mode,
                // the DTO's own flag or the TitleInputReadonly parameter.
                builder.AddAttribute(36, "IsReadonly", TopRowMode == DORLELIO.Blazor.Shared.Enums.TopRowMode.Details || FileDTO.TextInputReadonly || TitleInputReadonly);
                // Edits go only to TextChanged, and Value is read from FileDTO.FileLabel again on
                // each render, so the shown title changes only when the parent updates the DTO.
                builder.AddAttribute(37, "ValueChanged", EventCallback.Factory.Create<string>(this, TextChanged));
                builder.AddAttribute(38, "Value", FileDTO.FileLabel);
                builder.AddAttribute(39, "ValueExpression", (System.Linq.Expressions.Expression<Func<string>>)(() => FileDTO.FileLabel));
                builder.AddAttribute(40, "Label", FileDTO.TextInputLabelText);
                builder.CloseComponent();

                builder.CloseElement();
            }

            if (ShowProgress)
            {
                builder.OpenElement(41, "div");
                builder.AddAttribute(42, "class", "imageUploadProgress");

                // Progress is rendered as given against a fixed maximum of 100, so callers supply
                // a percentage.
                builder.OpenElement(44, "progress");
                builder.AddAttribute(45, "max", "100");
                builder.AddAttribute(46, "value", Progress);
                builder.CloseElement();

                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
