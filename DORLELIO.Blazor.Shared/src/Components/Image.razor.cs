/*
 * Renders a floated picture from URL, with Style appended after the float rule, above a static
 * title text box.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace DORLELIO.Blazor.Shared.Components
{
    public class Image : ComponentBase
    {
        [Parameter]
        public string URL { get; set; } = "/imgs/room.jpeg";

        [Parameter]
        public string Style { get; set; } = "";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "picTxtbox margin-right-bottom");
            builder.AddAttribute(2, "style", "float:left;" + Style);

            builder.OpenElement(3, "img");
            builder.AddAttribute(4, "src", URL);
            builder.CloseElement();

            builder.AddMarkupContent(5, "\r\n    <br>\r\n    ");
            // The title input is plain markup, so its value is bound to no parameter and nothing
            // here reads it back.
            builder.AddMarkupContent(6,
                "<div class=\"d-flex img-headline\"><div class=\"form-floating\">" +
                "<input type=\"text\" class=\"form-control\" placeholder=\"Bildtitel\" id=\"title\" style=\"width:100% !important\">\r\n" +
                "            <label for=\"title\">Bildtitel</label></div></div>");

            builder.CloseElement();
        }
    }
}
