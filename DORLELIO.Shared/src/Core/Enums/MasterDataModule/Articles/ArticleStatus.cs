/*
 * Article state: active, sold out or inactive, implicit values 0–2.
 */
namespace DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

public enum ArticleStatus
{
    Aktiv,
    Ausverkauft,
    Inaktiv
}
