/*
 * Template field kinds: plain text (0) or table (1).
 */
namespace DORLELIO.Shared.Core.Enums.Templates
{
    public enum TemplateFieldType
    {
        Text = 0,

        Table = 1
    }
}
