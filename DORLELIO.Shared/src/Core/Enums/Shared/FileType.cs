/*
 * Two kinds of file: image (0) and document (1).
 */
namespace DORLELIO.Shared.Core.Enums.Shared
{
    public enum FileType
    {
        Image = 0,
        Document = 1
    }
}
