/*
 * Three members with values 0, 1 and 2.
 */
namespace DORLELIO.Shared.MasterDataModule.Enums
{
    /// <summary>
    /// default(ImageType) is Unmodified.
    /// </summary>
    public enum ImageType
    {
        Unmodified,
        Added,
        Deleted
    }
}
