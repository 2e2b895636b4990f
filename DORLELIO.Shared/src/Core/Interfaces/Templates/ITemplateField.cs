/*
 * Describes one template field: its field type, a string key, and a selector that pulls the
 * field's value out of a T.
 */
using DORLELIO.Shared.Core.Enums.Templates;

namespace DORLELIO.Shared.Core.Interfaces.Templates;

public interface ITemplateField<T>
{
    TemplateFieldType TemplateType { get; set; }
    string Key { get; set; }
    Func<T, object> ValueSelector { get; set; }
}
