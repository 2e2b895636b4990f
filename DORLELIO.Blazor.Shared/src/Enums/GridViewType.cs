/*
 * Kinds of value a grid column can show, such as text, currency or HTML.
 */
namespace DORLELIO.Blazor.Shared.Enums
{
    public enum GridViewType
    {
        Text,
        Boolean,
        Image,
        Color,
        List,
        Id,
        Currency,
        Enum,
        ShortDate,
        HTML,
        OpenFunction
    }
}
