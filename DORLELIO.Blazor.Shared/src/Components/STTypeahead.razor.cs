/*
 * Wraps a BlazoredTypeahead whose items and selected value are both T, passing through search,
 * templates, debounce and minimum search length, and adding an add-new link. Search calls the
 * caller's OnSearch and records in showFooterTemplate whether anything came back; the footer
 * fragment reads that flag when it renders. Selections flow back through OnValueChanged, which
 * stores the item in Value and then raises ValueChanged. The footer and not-found links both call
 * AddNew, which raises OnAddNew.
 */
using System.Linq.Expressions;
using Blazored.Typeahead;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORLELIO.Blazor.Shared.Components
{
    
    public class STTypeahead <T> : ComponentBase
	{
        [Parameter]
        public RenderFragment<T> SelectTemplate { get; set; }

        [Parameter]
        public RenderFragment<T> ResultTemplate { get; set; }


        [Parameter]
        public RenderFragment<T> NotFoundTemplate { get; set; }

        [Parameter]
        public Func<string, Task<IEnumerable<T>>> OnSearch { get; set; }

        [Parameter]
        public T Value { get; set; }

        [Parameter]
        public EventCallback<T> ValueChanged { get; set; }

        [Parameter]
		public int Debounce { get; set; } = 500;

		[Parameter]
		public int MinimumLenght { get; set; } = 3;

        [Parameter]
        public EventCallback OnAddNew { get; set; }

        /// <summary>
        /// Bound as the inner component's ValueChanged; Value is updated first so this component
        /// keeps its own copy in step even when no parent listens.
        /// </summary>
        private async Task OnValueChanged(T value)
		{
            Value = value;
			// Invoke the Event Callback Method to signalize to outer listeners
			if (ValueChanged.HasDelegate)
			{
				await ValueChanged.InvokeAsync(value);
			}

		}

        [Parameter]
		public bool Readonly { get; set; } = false;

        [Parameter]
        public bool DisableClear { get; set; } = false;

		/// <summary>
		/// Does nothing when no OnAddNew handler was supplied, so the links can be clicked without
		/// one.
		/// </summary>
		private async Task AddNew()
		{
            if (OnAddNew.HasDelegate)
            {
                await OnAddNew.InvokeAsync();
            }
		}


        /// <summary>
        /// Written by Search and read by the footer fragment at render time, so the footer follows
        /// the latest completed search; starts true.
        /// </summary>
        bool showFooterTemplate = true;
        private async Task<IEnumerable<T>> Search(string filter)
        {
            var results = await OnSearch.Invoke(filter);

            // Count() enumerates the results; an empty result hides the footer, leaving the add
            // link to the not-found template, which carries its own copy.
            if (results.Count() == 0)
            {
                showFooterTemplate = false;
            }
            else
            {
                showFooterTemplate = true;
            }
            return results;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // T serves as both item and value type, so a chosen result becomes Value directly
            // without conversion.
            builder.OpenComponent<BlazoredTypeahead<T, T>>(0);
            builder.AddAttribute(1, "Disabled", Readonly);
            // Search is passed instead of OnSearch so every query also updates showFooterTemplate.
            builder.AddAttribute(2, "SearchMethod", new Func<string, Task<IEnumerable<T>>>(Search));
            builder.AddAttribute(3, "Debounce", (object)Debounce);
            builder.AddAttribute(4, "MinimumLength", (object)MinimumLenght);
            builder.AddAttribute(5, "DisableClear", DisableClear);
            builder.AddAttribute(6, "Value", (object?)Value);
            // Supplies the expression form of Value alongside Value and ValueChanged, which a
            // bound input uses to identify its field.
            builder.AddAttribute(7, "ValueExpression", (Expression<Func<T>>)(() => Value));
            builder.AddAttribute(8, "ValueChanged", EventCallback.Factory.Create<T>(this, OnValueChanged));

            // Each item is rendered by calling the caller's fragment with that item as context.
            builder.AddAttribute(9, "SelectedTemplate", (RenderFragment<T>)(context => selectedBuilder =>
            {
                selectedBuilder.AddContent(10, SelectTemplate(context));
            }));

            builder.AddAttribute(11, "ResultTemplate", (RenderFragment<T>)(context => resultBuilder =>
            {
                resultBuilder.AddContent(12, ResultTemplate(context));
            }));

            builder.AddAttribute(13, "FooterTemplate", (RenderFragment)(footerBuilder =>
            {
                if (showFooterTemplate)
                {
                    footerBuilder.OpenElement(14, "p");
                    footerBuilder.AddAttribute(15, "class", "mb-0 d-flex-center gap-1");
                    footerBuilder.AddMarkupContent(16, "<span class=\"fa-solid fa-plus w-auto  bold line-h-unset\"></span>\r\n                ");
                    footerBuilder.OpenElement(17, "span");
                    footerBuilder.AddAttribute(18, "class", "hover-dblue");
                    // Only this span is clickable; clicking it runs AddNew.
                    footerBuilder.AddAttribute(19, "onclick", new Func<Task>(() => AddNew()));
                    footerBuilder.AddContent(20, "Neue Adresse anlegen");
                    footerBuilder.CloseElement();
                    footerBuilder.CloseElement();
                }
            }));

            // The search text arrives as context but is not shown; the template renders a fixed
            // message plus the same add-new link as the footer.
            builder.AddAttribute(21, "NotFoundTemplate", (RenderFragment<string>)(context => notFoundBuilder =>
            {
                notFoundBuilder.AddMarkupContent(22, "<p class=\"mb-0\">  Kein Ergebnis gefunden. </p>\r\n        ");
                notFoundBuilder.OpenElement(23, "p");
                notFoundBuilder.AddAttribute(24, "class", "mb-0 d-flex-center gap-1");
                notFoundBuilder.AddMarkupContent(25, "<span class=\"fa-solid fa-plus w-auto bold line-h-unset\"></span>\r\n            ");
                notFoundBuilder.OpenElement(26, "span");
                notFoundBuilder.AddAttribute(27, "class", "hover-dblue");
                notFoundBuilder.AddAttribute(28, "onclick", new Func<Task>(() => AddNew()));
                notFoundBuilder.AddContent(29, "Neue Adresse anlegen");
                notFoundBuilder.CloseElement();
                notFoundBuilder.CloseElement();
            }));

            builder.CloseComponent();
        }

    }
}
