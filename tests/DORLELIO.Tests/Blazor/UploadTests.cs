using System.Text.RegularExpressions;
using Blazored.Modal;
using Bunit;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>Job 19: uploads choose files, post them and take the upload endpoint's answer.</summary>
public class UploadTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    /// <summary>The front end's upload endpoint: answers each post with the result for the file it was sent.</summary>
    private sealed class UploadEndpoint : HttpMessageHandler
    {
        public string LastForm;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            LastForm = await request.Content!.ReadAsStringAsync(cancellationToken);
            var id = Regex.Match(LastForm, "\\{\"[^\"]+\":\"([0-9a-f-]{36})\"\\}").Groups[1].Value;
            return new HttpResponseMessage(System.Net.HttpStatusCode.OK)
            {
                Content = new StringContent($"[{{\"Id\":\"{id}\",\"Uploaded\":true,\"Scale\":true,\"FilePath\":\"/files/h1/lobby.jpg\"}}]")
            };
        }
    }

    [Fact]
    public void FileUpload_PostsThroughTheUploadBox_TakesTheResult_AndHidesTheBoxAtTheLimit()
    {
        var endpoint = new UploadEndpoint();
        Services.AddSingleton(new HttpClient(endpoint));
        Settings.Defaults["saveUrl"] = "http://127.0.0.1/upload";
        Settings.Store["Hotel/"] = new() { new SettingDTO { Name = "AllowedFileTypes", Value = ".jpg,.png" }, new SettingDTO { Name = "MaxFileSize", Value = "1000" } };
        List<FileDTO> files = null;
        var host = Render<CascadingBlazoredModal>(p => p.AddChildContent<FileUpload>(u => u.Add(c => c.UploadCategory, "Hotel")
            .Add(c => c.Files, new List<FileDTO>()).Add(c => c.MaxFiles, 1).Add(c => c.TopRowMode, TopRowMode.Edit)
            .Add(c => c.OnFilesChanged, f => files = f)));
        host.WaitForAssertion(() => Assert.Contains("Bilder hochladen  (Max.: 1)", host.Markup));

        host.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromText("xx", "zu-gross.exe"));
        host.WaitForAssertion(() => Assert.Contains("errorBadge", host.Markup));
        host.Find(".toolbar button").Click();
        host.WaitForAssertion(() => Assert.Empty(files));

        // The upload waits for the scale prompt, so it runs beside the test.
        var input = host.FindComponent<InputFile>();
        var upload = Task.Run(() => input.UploadFiles(InputFileContent.CreateFromText("jpegdata", "lobby.jpg")));
        host.WaitForAssertion(() => Assert.Single(host.FindAll("button"), b => b.TextContent.Trim() == "Ja"));
        host.FindAll("button").Single(b => b.TextContent.Trim() == "Ja").Click();
        host.WaitForAssertion(() => Assert.Equal("/files/h1/lobby.jpg", Assert.Single(files).FileUrl));
        Assert.True(files[0].Scale);
        upload.Wait(TimeSpan.FromSeconds(5));
        Assert.Contains("name=category", endpoint.LastForm.Replace("\"", ""));
        Assert.Contains("display:none", host.Find(".card-body > div").GetAttribute("style"));
    }

    [Fact]
    public void DORLELIOUploadBox_HandsBackTheImageAsBase64()
    {
        DORLELIOUploadBox.FileUploadBoxResult result = null;
#pragma warning disable CS0618
        var box = Render<DORLELIOUploadBox>(p => p.Add(c => c.OnFileSelected, r => result = r));
#pragma warning restore CS0618
        box.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromBinary(new byte[] { 1, 2, 3 }, "bild.png"));
        box.WaitForAssertion(() => Assert.Equal(("AQID", "data:image/png;base64,AQID", "bild.png"), (result.Base64, result.URL, result.Filename)));
    }
}
