/*
 * Holds the MainLayout layout attribute for the Pages namespace; its Execute method has an empty
 * body and does nothing.
 */
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http;
using SyncfusionBlazor.Client.Shared;
using Microsoft.AspNetCore.Components.RenderTree;

namespace SyncfusionBlazor.Client.Pages
{
    [Microsoft.AspNetCore.Components.LayoutAttribute(typeof(SyncfusionBlazor.Client.Shared.MainLayout))]
    public class _Imports
    {
        protected void Execute()
        {
        }
    }
}
