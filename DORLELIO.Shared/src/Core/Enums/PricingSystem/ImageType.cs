/*
 * Edit state of an image: unchanged, added or deleted, values 0 to 2.
 */
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum ImageType
{
    Unmodified = 0,
    Added = 1,
    Deleted = 2
}
