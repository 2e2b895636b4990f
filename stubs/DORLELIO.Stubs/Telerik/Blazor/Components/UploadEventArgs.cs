// Stands in for the upload file information and event arguments of Telerik UI for Blazor, which no
// registry here serves: UploadFileInfo and the select, upload, progress, success and error
// arguments of TelerikUpload, written from their callers.
using Telerik.Blazor.Components.FileSelect;

namespace Telerik.Blazor.Components
{
    public class UploadFileInfo : FileSelectFileInfo
    {
        /// <summary>Percent of the file sent, 0 to 100.</summary>
        public int Progress { get; set; }
    }

    /// <summary>The server's answer to one upload request.</summary>
    public class UploadHttpRequest
    {
        public int Status { get; set; }

        public string StatusText { get; set; }

        public string ResponseText { get; set; }
    }

    public class UploadSelectEventArgs : EventArgs
    {
        public List<UploadFileInfo> Files { get; set; }
    }

    /// <summary>Raised before a file is sent; RequestData entries go along as form fields.</summary>
    public class UploadEventArgs : EventArgs
    {
        public List<UploadFileInfo> Files { get; set; }

        public Dictionary<string, object> RequestData { get; set; } = new Dictionary<string, object>();
    }

    public class UploadProgressEventArgs : EventArgs
    {
        public List<UploadFileInfo> Files { get; set; }
    }

    public class UploadSuccessEventArgs : EventArgs
    {
        public List<UploadFileInfo> Files { get; set; }

        public UploadHttpRequest Request { get; set; }
    }

    public class UploadErrorEventArgs : EventArgs
    {
        public List<UploadFileInfo> Files { get; set; }

        public UploadHttpRequest Request { get; set; }
    }
}
