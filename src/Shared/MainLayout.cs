/*
 * Layout that adds no markup of its own and renders only the page handed to it as Body.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace SyncfusionBlazor.Client.Shared
{
    public class MainLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, Body);
        }
    }
}
