/*
 * Renders the file upload inside a cascading modal host that posts to the back office's upload
 * endpoint, with the hotel's allowed types and size limit placed in the settings store. One test
 * uploads a rejected file and then an accepted one, checks the reported list, and checks that the
 * upload area hides at its one-file limit. Another checks that single mode replaces only the file
 * of its own category while the file data stays in step. The last checks the obsolete upload box's
 * base64 result.
 */
using Blazored.Modal;
using Bunit;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>Uploads choose files, post them and take the upload endpoint's answer.</summary>
public class UploadTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    [Fact]
    public void FileUpload_PostsThroughTheUploadBox_TakesTheResult_AndHidesTheBoxAtTheLimit()
    {
        // The component takes its HttpClient from the container and posts to saveUrl. The settings
        // under "Hotel/" give the allowed extensions and the size limit.
        Services.AddSingleton(new HttpClient());
        Settings.Defaults["saveUrl"] = BackOffice.BaseAddress + "upload";
        Settings.Store["Hotel/"] = new() { new SettingDTO { Name = "AllowedFileTypes", Value = ".jpg,.png" }, new SettingDTO { Name = "MaxFileSize", Value = "1000" } };
        List<FileDTO> files = null;
        var host = Render<CascadingBlazoredModal>(p => p.AddChildContent<FileUpload>(u => u.Add(c => c.UploadCategory, "Hotel")
            .Add(c => c.Files, new List<FileDTO>()).Add(c => c.MaxFiles, 1).Add(c => c.TopRowMode, TopRowMode.Edit)
            .Add(c => c.OnFilesChanged, f => files = f)));
        host.WaitForAssertion(() => Assert.Contains("Bilder hochladen  (Max.: 1)", host.Markup));

        // ".exe" is not among the allowed types, so an error badge appears. Clearing it with the
        // toolbar button leaves the reported list empty.
        host.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromText("xx", "zu-gross.exe"));
        host.WaitForAssertion(() => Assert.Contains("errorBadge", host.Markup));
        host.Find(".toolbar button").Click();
        host.WaitForAssertion(() => Assert.Empty(files));

        host.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromText("jpegdata", "lobby.jpg"));
        // The endpoint answers with the stored path, which is fetched back from the back office to
        // confirm the bytes arrived.
        host.WaitForAssertion(() => Assert.Equal("/upload/lobby.jpg", Assert.Single(files).FileUrl));
        Assert.Equal("jpegdata", new HttpClient().GetStringAsync(new Uri(BackOffice.BaseAddress, files[0].FileUrl)).Result);
        // MaxFiles is 1, so after one file the upload area is hidden.
        Assert.Contains("display:none", host.Find(".card-body > div").GetAttribute("style"));
    }

    [Fact]
    public void FileUpload_InSingleMode_ReplacesOnlyTheFileOfItsCategory()
    {
        Services.AddSingleton(new HttpClient());
        Settings.Defaults["saveUrl"] = BackOffice.BaseAddress + "upload";
        Settings.Store["Hotel/"] = new() { new SettingDTO { Name = "AllowedFileTypes", Value = ".jpg,.png" }, new SettingDTO { Name = "MaxFileSize", Value = "1000" } };
        var logo = new FileDTO { Id = Guid.NewGuid(), UploadFileCategory = "Logo", FileUrl = "/files/logo.png" };
        var stored = new FileDTO { Id = Guid.NewGuid(), UploadFileCategory = "Hotel", FileUrl = "/files/alt.jpg" };
        List<FileDTO> files = null;
        List<UploadFileData> data = null;
        var host = Render<CascadingBlazoredModal>(p => p.AddChildContent<FileUpload>(u => u.Add(c => c.UploadCategory, "Hotel").Add(c => c.MultipleFileUpload, false)
            .Add(c => c.Files, new List<FileDTO> { logo, stored }).Add(c => c.UploadFileData, new List<UploadFileData> { new() { FileId = logo.Id }, new() { FileId = stored.Id } })
            .Add(c => c.TopRowMode, TopRowMode.Edit).Add(c => c.OnFilesChanged, f => files = f).Add(c => c.OnUploadFileDataChanged, d => data = d)));

        host.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromText("jpegdata", "lobby.jpg"));
        // The Hotel file is replaced, while the Logo file of another category stays first.
        host.WaitForAssertion(() => Assert.Equal(new[] { "/files/logo.png", "/upload/lobby.jpg" }, files.Select(f => f.FileUrl)));
        // File data follows the file list one to one by id.
        Assert.Equal(files.Select(f => (Guid?)f.Id), data.Select(d => d.FileId));
        // GetReplacementFile returns the stored Hotel file that the upload replaced.
        Assert.Equal(stored.Id, host.FindComponent<FileUpload>().Instance.GetReplacementFile().Id);
    }

    [Fact]
    public void DORLELIOUploadBox_HandsBackTheImageAsBase64()
    {
        DORLELIOUploadBox.FileUploadBoxResult result = null;
#pragma warning disable CS0618
        var box = Render<DORLELIOUploadBox>(p => p.Add(c => c.OnFileSelected, r => result = r));
#pragma warning restore CS0618
        box.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromBinary(new byte[] { 1, 2, 3 }, "bild.png"));
        // The result carries the bytes as base64, a data URL with the PNG type, and the original
        // file name.
        box.WaitForAssertion(() => Assert.Equal(("AQID", "data:image/png;base64,AQID", "bild.png"), (result.Base64, result.URL, result.Filename)));
    }
}
