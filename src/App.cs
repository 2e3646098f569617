/*
 * Sets up the app's root Router, which scans this assembly for routable components and, on a
 * match, renders the page through RouteView; only a Found fragment is given.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace SyncfusionBlazor.Client
{
    /// <summary>
    /// Routes each address to the page of this assembly whose RouteAttribute matches it.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
            // The fragment writes into the builder it receives, builder1, not the outer one,
            // because the Router calls it during its own render.
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => builder1 =>
            {
                builder1.OpenComponent<RouteView>(3);
                builder1.AddAttribute(4, "RouteData", routeData);
                builder1.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
