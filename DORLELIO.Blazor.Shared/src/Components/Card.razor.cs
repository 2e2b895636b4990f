/*
 * Renders a card as an outer div with an optional header, a body and an optional footer, each
 * taking its own class, style and child content. Clicking the header calls HeaderClicked. When
 * CollapseCardBody is set, HeaderClicked toggles ShowCardBody, which decides both whether the body
 * is rendered and which chevron appears in the header. The new visibility is then passed to
 * OnHeaderClick, and double-clicking the title raises OnTitleDblClick.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DORLELIO.Blazor.Shared.Components
{
    public class Card : ComponentBase
    {
        #region Parameters

        [Parameter]
        public RenderFragment CardHeaderChildContent { get; set; }

        [Parameter]
        public RenderFragment CardBodyChildContent { get; set; }

        [Parameter]
        public RenderFragment CardFooterChildContent { get; set; }

        [Parameter]
        public bool CollapseCardBody { get; set; } = false;

        [Parameter]
        public bool DisplayCollapseArrows { get; set; } = false;

        [Parameter]
        public EventCallback<bool> OnHeaderClick { get; set; }

        [Parameter]
        public EventCallback OnTitleDblClick { get; set; }

        [Parameter]
        public string CardClass { get; set; } = "";

        [Parameter]
        public string CardHeaderClass { get; set; } = "";

        [Parameter]
        public string CardBodyClass { get; set; } = "";

        [Parameter]
        public string CardFooterClass { get; set; } = "";

        [Parameter]
        public string CardStyle { get; set; } = "";

        [Parameter]
        public string CardHeaderStyle { get; set; } = "";

        [Parameter]
        public string CardBodyStyle { get; set; } = "";

        [Parameter]
        public string CardFooterStyle { get; set; } = "";

        [Parameter]
        public string CardTitle { get; set; } = string.Empty;

        [Parameter]
        public bool ShowCardBody { get; set; } = true;

        [Parameter]
        public string CollapseId { get; set; } = "";

        #endregion

        #region Events

        /// <summary>
        /// ShowCardBody is changed locally here. If the parent passes ShowCardBody explicitly, its
        /// next re-render assigns the parameter again and replaces this toggled value.
        /// </summary>
        private void HeaderClicked()
        {
            if (CollapseCardBody)
                ShowCardBody = !ShowCardBody;

            // This receives the visibility after toggling. For example, if the body is shown and
            // CollapseCardBody is set, a click hides it and passes false.
            if (OnHeaderClick.HasDelegate)
                OnHeaderClick.InvokeAsync(ShowCardBody);
        }

        #endregion

        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            bool hasTitle = CardTitle != string.Empty;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card " + CardClass);
            builder.AddAttribute(2, "style", CardStyle);

            // The header div is rendered only when there is a title or header content. Otherwise
            // there is nothing to click, so the card cannot be collapsed.
            if (CardHeaderChildContent != null || hasTitle)
            {
                builder.OpenElement(3, "div");
                // The "hover" class is added only when clicking the header actually toggles the
                // body.
                builder.AddAttribute(4, "class", "card-header d-flex align-items-center " + (CollapseCardBody ? "hover" : "") + " " + CardHeaderClass + " gap-1");
                builder.AddAttribute(5, "style", CardHeaderStyle);
                // The header stays clickable even when it is not collapsible. In that case a click
                // only raises OnHeaderClick, passing the unchanged ShowCardBody.
                builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HeaderClicked));

                if (hasTitle)
                {
                    builder.OpenElement(7, "span");
                    builder.AddAttribute(8, "ondblclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTitleDblClick));
                    builder.AddAttribute(9, "class", "text-uppercase");
                    builder.AddContent(10, CardTitle);
                    builder.CloseElement();
                }

                builder.AddContent(11, CardHeaderChildContent);

                if (CollapseCardBody)
                {
                    builder.OpenElement(12, "span");
                    // When there is a title, margin-left-auto pushes the chevron to the far right
                    // of the flex header.
                    builder.AddAttribute(13, "class", hasTitle ? "margin-left-auto" : "");
                    builder.OpenElement(14, "span");
                    // The chevron points up while the body is shown and down while it is hidden.
                    builder.AddAttribute(15, "class", "fa-solid  " + (ShowCardBody ? "fa-chevron-up" : "fa-chevron-down"));
                    builder.CloseElement();
                    builder.CloseElement();
                }

                builder.CloseElement();
            }

            // A hidden body is left out of the render tree rather than hidden with CSS, so
            // components inside it are removed and lose their state.
            if (ShowCardBody)
            {
                builder.OpenElement(16, "div");
                builder.AddAttribute(17, "class", "card-body grid-container-1 " + CardBodyClass);
                builder.AddAttribute(18, "style", CardBodyStyle);
                builder.AddContent(19, CardBodyChildContent);
                builder.CloseElement();
            }

            if (CardFooterChildContent != null)
            {
                builder.OpenElement(20, "div");
                builder.AddAttribute(21, "class", "card-footer " + CardFooterClass);
                builder.AddAttribute(22, "style", CardFooterStyle);
                builder.AddContent(23, CardFooterChildContent);
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        #endregion
    }
}
