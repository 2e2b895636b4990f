/*
 * Offers a clickable box that opens the browser's file picker, reads the chosen file fully into
 * memory and reports it to the parent both as Base64 text and as a data URL. BuildRenderTree links
 * the visible label to the InputFile through the id "file-upload". The InputFile's change event
 * runs LoadFiles, which raises OnFileSelected.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Shared.Interfaces;

namespace DORLELIO.Blazor.Shared.Components
{
    [Obsolete("Use UploadBox instead")]
    public class DORLELIOUploadBox : ComponentBase
    {
        [Parameter]
        public string Style { get; set; } = "";
        [Inject]
        public ILogger<DORLELIOUploadBox> Logger {get;set;}
        [Inject]
        public IDialogService DialogService { get; set; }

        [Parameter]
        public EventCallback<FileUploadBoxResult> OnFileSelected { get; set; }

        /// <summary>
        /// Reads the whole file before encoding it; OpenReadStream gets the file's own size as its
        /// limit, so files above the default read cap are still accepted. A failure shows a fixed
        /// prompt and is then logged.
        /// </summary>
        private async Task LoadFiles(InputFileChangeEventArgs e)
        {
            try
            {
                var file = e.File;
                // The MIME type is fixed whatever file is chosen, so the data URL always takes the
                // form "data:image/png;base64,<encoded bytes>".
                string mime = "image/png";
                var buffer = new byte[file.Size];

                using var stream = file.OpenReadStream(file.Size);
                int totalRead = 0;
                // ReadAsync may return fewer bytes than requested, so the read loops; if the
                // stream ends early, the rest of the buffer stays zero.
                while (totalRead < buffer.Length)
                {
                    int read = await stream.ReadAsync(buffer.AsMemory(totalRead));
                    if (read == 0)
                        break;
                    totalRead += read;
                }
                string imageBase64Data = Convert.ToBase64String(buffer);
                string imageDataURL = $"data:{mime};base64,{imageBase64Data}";
                if (OnFileSelected.HasDelegate)
                    await OnFileSelected.InvokeAsync(new FileUploadBoxResult() { Base64 = imageBase64Data, URL = imageDataURL, Filename = e.File.Name, MimeType = mime });
            }
            catch(Exception exc)
            {
                await DialogService.ShowOkPromptAsync("Achtung","Fehler beim verarbeiten des Bildes.");
                Logger.LogError(exc, "LoadFiles()");
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "picTxtbox");
            builder.AddAttribute(2, "style", "float:left; " + Style);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "uploadBox");
            // The label's for attribute points at the InputFile's id, so clicking the styled box
            // opens the file picker.
            builder.AddMarkupContent(5,
                "<label for=\"file-upload\" class=\"custom-file-upload file-upload-box\"><span class=\"fa-solid fa-plus upload-btn-blue\"></span>\r\n" +
                "            <span style=\"font-size:1.125rem\"> Bild hochladen</span></label>\r\n        ");

            builder.OpenComponent<InputFile>(6);
            builder.AddAttribute(7, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, LoadFiles));
            builder.AddAttribute(8, "id", "file-upload");
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }


        /// <summary>
        /// Payload for OnFileSelected: Base64 holds the raw encoding and URL holds the same data as
        /// a data URL.
        /// </summary>
        public class FileUploadBoxResult
        {
            public string Base64 { get; set; }
            public string URL { get; set; }
            public string Filename { get; set; }
            public string MimeType { get; set; }
        }
    }
}
