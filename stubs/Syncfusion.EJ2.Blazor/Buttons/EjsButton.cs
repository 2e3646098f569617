// Stand-in for the Syncfusion.EJ2.Blazor package, which no registry here serves:
// a plain button, written from the page's calls alone.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Syncfusion.EJ2.Blazor.Buttons
{
    public class EjsButton : ComponentBase
    {
        [Parameter] public string Content { get; set; }
        [Parameter] public EventCallback<MouseEventArgs> OnClick { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "onclick", OnClick);
            builder.AddContent(2, Content);
            builder.CloseElement();
        }
    }
}
