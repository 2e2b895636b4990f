// Stands in for TelerikUpload of Telerik UI for Blazor, which no registry here serves: a file input
// that checks the chosen files against the allowed extensions and sizes, posts each valid file as
// multipart form data to SaveUrl and raises OnSelect, OnUpload, OnProgress, OnSuccess and OnError;
// written from its callers.
using System.Net.Http.Headers;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;

namespace Telerik.Blazor.Components
{
    public class TelerikUpload : ComponentBase
    {
        /// <summary>
        /// Fixed here, whereas Telerik's upload has a SaveField parameter that defaults to this
        /// name.
        /// </summary>
        private const string SaveField = "files";
        private static readonly HttpClient fallbackClient = new HttpClient();

        [Inject] private IServiceProvider Services { get; set; }

        [Inject] private NavigationManager Navigation { get; set; }

        /// <summary>Where each file is posted; without it files are only chosen and checked.</summary>
        [Parameter] public string SaveUrl { get; set; }

        [Parameter] public bool Multiple { get; set; } = true;

        /// <summary>Bytes; null or 0 sets no limit.</summary>
        [Parameter] public long? MaxFileSize { get; set; }

        [Parameter] public long? MinFileSize { get; set; }

        /// <summary>Extensions such as ".png" or "png"; empty allows every file.</summary>
        [Parameter] public List<string> AllowedExtensions { get; set; }

        [Parameter] public string Class { get; set; }

        [Parameter] public EventCallback<UploadSelectEventArgs> OnSelect { get; set; }

        [Parameter] public EventCallback<UploadEventArgs> OnUpload { get; set; }

        [Parameter] public EventCallback<UploadProgressEventArgs> OnProgress { get; set; }

        [Parameter] public EventCallback<UploadSuccessEventArgs> OnSuccess { get; set; }

        [Parameter] public EventCallback<UploadErrorEventArgs> OnError { get; set; }

        private readonly List<(UploadFileInfo Info, string Status)> files = new List<(UploadFileInfo, string)>();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", ("k-upload " + Class).Trim());
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "k-dropzone");
            builder.OpenComponent<InputFile>(4);
            builder.AddAttribute(5, "multiple", Multiple);
            if (AllowedExtensions?.Count > 0)
            {
                builder.AddAttribute(6, "accept", string.Join(",", AllowedExtensions.Select(e => e.StartsWith('.') ? e : "." + e)));
            }
            builder.AddAttribute(7, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, OnFilesChosenAsync));
            builder.CloseComponent();
            builder.CloseElement();
            // Each entry shows only the name and the state, without the remove, retry or cancel
            // buttons that Telerik's upload renders for its files.
            builder.OpenElement(8, "ul");
            builder.AddAttribute(9, "class", "k-upload-files");
            foreach ((UploadFileInfo info, string status) in files)
            {
                builder.OpenElement(10, "li");
                builder.AddAttribute(11, "class", "k-file");
                builder.OpenElement(12, "span");
                builder.AddAttribute(13, "class", "k-file-name");
                builder.AddContent(14, info.Name);
                builder.CloseElement();
                builder.OpenElement(15, "span");
                builder.AddAttribute(16, "class", "k-file-state");
                builder.AddContent(17, status ?? $"{info.Progress}%");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

        private async Task OnFilesChosenAsync(InputFileChangeEventArgs e)
        {
            IReadOnlyList<IBrowserFile> chosen = Multiple ? e.GetMultipleFiles(int.MaxValue) : new[] { e.File };
            List<(UploadFileInfo Info, IBrowserFile File)> selection = chosen.Select(f => (Describe(f), f)).ToList();
            if (!Multiple)
            {
                files.Clear();
            }
            files.AddRange(selection.Select(s => (s.Info, Invalid(s.Info) ? "Invalid" : (string)null)));

            await OnSelect.InvokeAsync(new UploadSelectEventArgs { Files = selection.Select(s => s.Info).ToList() });
            StateHasChanged();

            if (string.IsNullOrEmpty(SaveUrl))
            {
                return;
            }
            foreach ((UploadFileInfo info, IBrowserFile file) in selection.Where(s => !Invalid(s.Info)))
            {
                await UploadAsync(info, file);
                StateHasChanged();
            }
        }

        private UploadFileInfo Describe(IBrowserFile file)
        {
            string extension = Path.GetExtension(file.Name);
            return new UploadFileInfo
            {
                Id = Guid.NewGuid().ToString(),
                Name = file.Name,
                Extension = extension,
                Size = file.Size,
                InvalidExtension = AllowedExtensions?.Count > 0
                    && !AllowedExtensions.Any(a => string.Equals(a.StartsWith('.') ? a : "." + a, extension, StringComparison.OrdinalIgnoreCase)),
                InvalidMinFileSize = MinFileSize > 0 && file.Size < MinFileSize,
                InvalidMaxFileSize = MaxFileSize > 0 && file.Size > MaxFileSize
            };
        }

        private static bool Invalid(UploadFileInfo info)
        {
            return info.InvalidExtension || info.InvalidMinFileSize || info.InvalidMaxFileSize;
        }

        private async Task UploadAsync(UploadFileInfo info, IBrowserFile file)
        {
            List<UploadFileInfo> single = new List<UploadFileInfo> { info };
            UploadEventArgs uploadArgs = new UploadEventArgs { Files = single };
            await OnUpload.InvokeAsync(uploadArgs);

            UploadHttpRequest answer;
            try
            {
                // Progress here measures reading the file from the browser before the post starts.
                // Telerik's upload reports the progress of the HTTP request itself.
                byte[] content = await ReadAsync(file, info, single);
                using MultipartFormDataContent form = new MultipartFormDataContent();
                foreach (KeyValuePair<string, object> field in uploadArgs.RequestData)
                {
                    form.Add(new StringContent(field.Value?.ToString() ?? string.Empty), field.Key);
                }
                ByteArrayContent part = new ByteArrayContent(content);
                part.Headers.ContentType = new MediaTypeHeaderValue(string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType);
                form.Add(part, SaveField, info.Name);

                using HttpResponseMessage response = await Client().PostAsync(Navigation.ToAbsoluteUri(SaveUrl), form);
                answer = new UploadHttpRequest
                {
                    Status = (int)response.StatusCode,
                    StatusText = response.ReasonPhrase,
                    ResponseText = await response.Content.ReadAsStringAsync()
                };
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is IOException || ex is TaskCanceledException)
            {
                answer = new UploadHttpRequest { Status = 0, StatusText = ex.Message, ResponseText = string.Empty };
            }

            bool ok = answer.Status >= 200 && answer.Status < 300;
            SetStatus(info, ok ? "Uploaded" : "Failed");
            if (ok)
            {
                await OnSuccess.InvokeAsync(new UploadSuccessEventArgs { Files = single, Request = answer });
            }
            else
            {
                await OnError.InvokeAsync(new UploadErrorEventArgs { Files = single, Request = answer });
            }
        }

        /// <summary>Reads the file from the browser, raising OnProgress about every tenth of it.</summary>
        private async Task<byte[]> ReadAsync(IBrowserFile file, UploadFileInfo info, List<UploadFileInfo> single)
        {
            long limit = MaxFileSize > 0 ? MaxFileSize.Value : long.MaxValue;
            await using Stream stream = file.OpenReadStream(limit);
            using MemoryStream buffer = new MemoryStream();
            byte[] chunk = new byte[64 * 1024];
            long read = 0;
            int reported = -1;
            int count;
            while ((count = await stream.ReadAsync(chunk)) > 0)
            {
                buffer.Write(chunk, 0, count);
                read += count;
                int percent = file.Size > 0 ? (int)(read * 100 / file.Size) : 100;
                if (percent / 10 != reported / 10)
                {
                    reported = percent;
                    info.Progress = percent;
                    await OnProgress.InvokeAsync(new UploadProgressEventArgs { Files = single });
                }
            }
            if (reported != 100)
            {
                info.Progress = 100;
                await OnProgress.InvokeAsync(new UploadProgressEventArgs { Files = single });
            }
            return buffer.ToArray();
        }

        private void SetStatus(UploadFileInfo info, string status)
        {
            int index = files.FindIndex(f => f.Info == info);
            if (index >= 0)
            {
                files[index] = (info, status);
            }
        }

        /// <summary>
        /// The post goes out from .NET through this client, so browser cookies and a
        /// WithCredentials setting play no part. Telerik's upload sends the request from the
        /// browser.
        /// </summary>
        private HttpClient Client()
        {
            return Services.GetService<IHttpClientFactory>()?.CreateClient()
                ?? Services.GetService<HttpClient>()
                ?? fallbackClient;
        }
    }
}
