/*
 * Categories of upload validation: none, image, document, both, or CSV.
 */
namespace DORLELIO.Blazor.Shared.Enums
{
    public enum UploadCustomValidation
    {
        None,
        Image,
        Document,
        DocumentImage,
        Csv
    }
}
