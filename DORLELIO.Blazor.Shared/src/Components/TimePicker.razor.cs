/*
 * Wraps a native time input bound to a TimeSpan, with ChildContent as the label text. Each
 * parameter set copies Value into an internal field used for rendering. A browser change is
 * parsed, stored locally and reported through ValueChanged, and the input shows hours and minutes
 * only.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DORLELIO.Blazor.Shared.Components
{
    public class TimePicker : ComponentBase
    {
        [Parameter]
        public string ChildContent { get; set; }

        [Parameter]
        public TimeSpan Value { get; set; }

        [Parameter]
        public EventCallback<TimeSpan> ValueChanged { get; set; }

        private TimeSpan valueInternal { get; set; }

        /// <summary>
        /// Used as both the input id and the label's for attribute, which ties the label to the
        /// input.
        /// </summary>
        private long labelId = DateTime.Now.Ticks;

        protected override void OnParametersSet()
        {
            valueInternal = Value;
            base.OnParametersSet();
        }

        private void InternalValueChanged(ChangeEventArgs obj)
        {
            TimeSpan convertedTime;
            // Accepts text such as "09:30" (9 h 30 min) or "09:30:15". Text that does not parse,
            // including the empty value from a cleared field, is ignored and the previous value is
            // kept.
            if (!TimeSpan.TryParseExact(obj.Value?.ToString(), new[] { "hh\\:mm\\:ss", "hh\\:mm" }, null, out convertedTime))
                return;

            valueInternal = convertedTime;
            Value = convertedTime;
            ValueChanged.InvokeAsync(convertedTime);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");

            builder.OpenElement(2, "label");
            builder.AddAttribute(3, "for", labelId);
            builder.AddContent(5, ChildContent);
            builder.CloseElement();
            builder.AddMarkupContent(6, "\r\n    ");

            builder.OpenElement(7, "input");
            builder.AddAttribute(8, "id", labelId);
            builder.AddAttribute(9, "type", "time");
            // Days and seconds are not shown. Example: 1 day 2 h 5 min 30 s renders as "02:05",
            // and step 60 limits the input to whole minutes.
            builder.AddAttribute(10, "value", valueInternal.ToString("hh\\:mm"));
            builder.AddAttribute(11, "step", "60");
            builder.AddAttribute(12, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, InternalValueChanged));
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
