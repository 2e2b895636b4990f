// Stands in for TelerikCheckBox<TValue> of Telerik UI for Blazor, which no registry here serves: a
// plain checkbox bound to a bool or bool? value, with an indeterminate look; written from its
// callers.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Linq.Expressions;

namespace Telerik.Blazor.Components
{
    public class TelerikCheckBox<TValue> : ComponentBase
    {
        [CascadingParameter] private EditContext EditContext { get; set; }

        [Parameter] public TValue Value { get; set; }

        [Parameter] public EventCallback<TValue> ValueChanged { get; set; }

        [Parameter] public Expression<Func<TValue>> ValueExpression { get; set; }

        [Parameter] public bool Enabled { get; set; } = true;

        [Parameter] public int? TabIndex { get; set; }

        /// <summary>Shows the box as neither checked nor unchecked.</summary>
        [Parameter] public bool Indeterminate { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // This indeterminate look lasts until the parent clears Indeterminate, because the
            // stub has no IndeterminateChanged. Telerik's checkbox drops the indeterminate state
            // when the user clicks it and reports that through IndeterminateChanged.
            bool indeterminate = Indeterminate || Value == null;
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "checkbox");
            builder.AddAttribute(2, "class", indeterminate ? "k-checkbox k-checkbox-indeterminate" : "k-checkbox");
            builder.AddAttribute(3, "checked", Value is true);
            builder.AddAttribute(4, "aria-checked", indeterminate ? "mixed" : (Value is true ? "true" : "false"));
            builder.AddAttribute(5, "disabled", !Enabled);
            if (TabIndex.HasValue)
            {
                builder.AddAttribute(6, "tabindex", TabIndex.Value);
            }
            builder.AddAttribute(7, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnChangeAsync));
            builder.CloseElement();
        }

        private async Task OnChangeAsync(ChangeEventArgs e)
        {
            bool isChecked = e.Value is bool on ? on : bool.TryParse(e.Value?.ToString(), out bool parsed) && parsed;
            Value = (TValue)(object)isChecked;
            await ValueChanged.InvokeAsync(Value);
            if (EditContext != null && ValueExpression != null)
            {
                EditContext.NotifyFieldChanged(FieldIdentifier.Create(ValueExpression));
            }
        }
    }
}
