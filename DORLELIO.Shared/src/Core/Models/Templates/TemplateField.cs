/*
 * Describes one template field: a key, a field type, and a selector that pulls the field's value
 * out of a T instance as object.
 */
using DORLELIO.Shared.Core.Enums.Templates;
using DORLELIO.Shared.Core.Interfaces.Templates;
using System;

namespace DORLELIO.Shared.Core.Models.Templates
{
    public class TemplateField<T> : ITemplateField<T>
    {
        public string Key { get; set; }
        public TemplateFieldType TemplateType { get; set; }
        public Func<T, object> ValueSelector { get; set; }

    }
}
