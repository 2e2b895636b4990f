// Stands in for the file information of Telerik.Blazor.Components.FileSelect (Telerik UI for
// Blazor), which no registry here serves: the chosen file's identity, size and checks against the
// allowed extensions and sizes, which the upload's UploadFileInfo builds on.
namespace Telerik.Blazor.Components.FileSelect
{
    public class FileSelectFileInfo
    {
        /// <summary>A new GUID in text form for each chosen file.</summary>
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>With its dot, e.g. ".png".</summary>
        public string Extension { get; set; }

        public long Size { get; set; }

        public bool InvalidExtension { get; set; }

        public bool InvalidMinFileSize { get; set; }

        public bool InvalidMaxFileSize { get; set; }
    }
}
