/*
 * Upload outcomes: Uploaded (0), WaitingForUpload (1), and values 2 to 9, each naming a reason an
 * upload did not go through.
 */
namespace DORLELIO.Shared.Core.Enums.Shared
{
    public enum FileUploadStatus
    {
        Uploaded = 0,
        WaitingForUpload = 1,
        FileHasNoSize = 2,
        FilesizeExceedMaximum = 3,
        SavingError = 4,
        ToMuchFilesInOneUpload = 5,
        FileTypeNotAllowed = 6,
        HotelIdNotSet = 7,
        InvalidImageDimensions = 8,
        NotSquareImage = 9
    }
}
