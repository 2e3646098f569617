// Stand-in for the Syncfusion.EJ2.Blazor package, which no registry here serves:
// the parts of a schedule, each handing its settings to the schedule that it sits in.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.EJ2.Blazor.Schedule
{
    public class ScheduleTemplates : ComponentBase
    {
        [CascadingParameter] internal ScheduleSettings Settings { get; set; }
        [Parameter] public RenderFragment<object> ResourceHeaderTemplate { get; set; }

        protected override void OnInitialized()
        {
            Settings.ResourceHeaderTemplate = ResourceHeaderTemplate;
        }
    }

    public class ScheduleViews : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, ChildContent);
        }
    }

    public class ScheduleView : ComponentBase
    {
        [CascadingParameter] internal ScheduleSettings Settings { get; set; }
        [Parameter] public View Option { get; set; }

        protected override void OnInitialized()
        {
            Settings.Views.Add(Option);
        }
    }

    public class ScheduleGroup : ComponentBase
    {
        [CascadingParameter] internal ScheduleSettings Settings { get; set; }
        [Parameter] public string[] Resources { get; set; }

        protected override void OnInitialized()
        {
            Settings.Group = Resources;
        }
    }

    public class ScheduleResources : ComponentBase
    {
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, ChildContent);
        }
    }

    public class ScheduleResource<TItem> : ComponentBase
    {
        [CascadingParameter] internal ScheduleSettings Settings { get; set; }
        [Parameter] public IEnumerable<TItem> DataSource { get; set; }
        [Parameter] public string Field { get; set; }
        [Parameter] public string Title { get; set; }
        [Parameter] public string Name { get; set; }
        [Parameter] public string TextField { get; set; }
        [Parameter] public string IdField { get; set; }
        [Parameter] public string ColorField { get; set; }

        // The level keeps its own copy of the items, so AddResource leaves the page's list as it is.
        protected override void OnInitialized()
        {
            Settings.Levels.Add(new ResourceLevel { Name = Name, Field = Field, TextField = TextField, IdField = IdField, ColorField = ColorField, Items = DataSource.Cast<object>().ToList() });
        }
    }

    public class ScheduleEventSettings<TValue> : ComponentBase
    {
        [CascadingParameter] internal ScheduleSettings Settings { get; set; }
        [Parameter] public IEnumerable<TValue> DataSource { get; set; }

        protected override void OnInitialized()
        {
            // Only the data source is kept, while the real event settings also take field
            // mappings. Because this stub has no mappings, each event must carry properties named
            // Subject, StartTime and EndTime.
            Settings.Events = DataSource;
        }
    }
}
