/*
 * Supported languages, each tied to a culture name by a Culture attribute.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule;

public enum Languages
{
    [Culture("de-DE")]
    Deutsch,
    [Culture("en-EN")]
    Englisch
}
