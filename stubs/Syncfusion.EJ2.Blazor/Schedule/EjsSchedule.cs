// Stand-in for the Syncfusion.EJ2.Blazor package, which no registry here serves:
// a timeline scheduler as an HTML table, written from the page's calls alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.EJ2.Blazor.Schedule
{
    /// <summary>
    /// This stub offers only the two timeline views, while the real Syncfusion View enum also has
    /// others such as Day, Week and Month.
    /// </summary>
    public enum View { TimelineDay, TimelineWeek }

    /// <summary>
    /// What the child components hand to the schedule that they sit in.
    /// </summary>
    internal class ScheduleSettings
    {
        public List<View> Views = new List<View>();
        public string[] Group = new string[0];
        public List<ResourceLevel> Levels = new List<ResourceLevel>();
        public RenderFragment<object> ResourceHeaderTemplate;
        public IEnumerable Events;
    }

    internal class ResourceLevel
    {
        public string Name, Field, TextField, IdField, ColorField;
        public List<object> Items;
    }

    public class EjsSchedule<T> : ComponentBase
    {
        private static readonly JsonSerializerOptions IgnoreCase = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        private readonly ScheduleSettings settings = new ScheduleSettings();
        private View? current;

        [Parameter] public object ModelType { get; set; }
        [Parameter] public string Width { get; set; }
        [Parameter] public string Height { get; set; }
        [Parameter] public DateTime SelectedDate { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        public void AddResource(object resources, string name, int index)
        {
            settings.Levels.Find(level => level.Name == name).Items.InsertRange(index, ((IEnumerable)resources).Cast<object>());
            StateHasChanged();
        }

        // The children register while the first render runs; the second one draws what they gave.
        protected override void OnAfterRender(bool firstRender)
        {
            if (firstRender)
            {
                StateHasChanged();
            }
        }

        /// <summary>
        /// Renders a static table under one button per registered view, while the real schedule
        /// also has a date-navigation toolbar and appointment editing, and this stub has neither.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "e-schedule");
            builder.AddAttribute(2, "style", $"width: {Width}; height: {Height}; overflow: auto");
            builder.OpenComponent<CascadingValue<ScheduleSettings>>(3);
            builder.AddAttribute(4, "Value", settings);
            builder.AddAttribute(5, "IsFixed", true);
            builder.AddAttribute(6, "ChildContent", ChildContent);
            builder.CloseComponent();
            foreach (var view in settings.Views)
            {
                builder.OpenElement(7, "button");
                builder.AddAttribute(8, "onclick", EventCallback.Factory.Create(this, () => current = view));
                builder.AddContent(9, view == View.TimelineDay ? "Timeline Day" : "Timeline Week");
                builder.CloseElement();
            }
            if (settings.Views.Count > 0)
            {
                BuildTimeline(builder, current ?? settings.Views[0]);
            }
            builder.CloseElement();
        }

        private void BuildTimeline(RenderTreeBuilder builder, View view)
        {
            var day = view == View.TimelineDay;
            var step = day ? TimeSpan.FromHours(1) : TimeSpan.FromDays(1);
            var first = day ? SelectedDate.Date : SelectedDate.Date.AddDays(-(int)SelectedDate.DayOfWeek);
            var slots = Enumerable.Range(0, day ? TimeSpan.HoursPerDay : 7).Select(i => first + i * step).ToList();
            builder.OpenElement(10, "table");
            builder.AddAttribute(11, "class", "e-timeline-view");
            builder.OpenElement(12, "tr");
            builder.OpenElement(13, "th");
            builder.AddAttribute(14, "style", "width: 300px");
            builder.CloseElement();
            foreach (var slot in slots)
            {
                builder.OpenElement(15, "th");
                builder.AddContent(16, slot.ToString(day ? "HH:mm" : "ddd d MMM", CultureInfo.InvariantCulture));
                builder.CloseElement();
            }
            builder.CloseElement();
            foreach (var level in settings.Group.SelectMany(name => settings.Levels.Where(level => level.Name == name)))
            {
                foreach (var item in level.Items)
                {
                    builder.OpenElement(17, "tr");
                    builder.OpenElement(18, "td");
                    builder.AddAttribute(19, "class", "e-resource-left-td");
                    // A template takes the place of the resource's text.
                    if (settings.ResourceHeaderTemplate != null)
                    {
                        var model = JsonSerializer.Deserialize(JsonSerializer.Serialize(new { resourceData = item }), ModelType.GetType(), IgnoreCase);
                        builder.AddContent(20, settings.ResourceHeaderTemplate(model));
                    }
                    else
                    {
                        builder.OpenElement(21, "div");
                        builder.AddAttribute(22, "class", "e-resource-text");
                        builder.AddContent(23, Read(item, level.TextField));
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                    var color = $"background-color: {Read(item, level.ColorField)}";
                    var events = settings.Events.Cast<object>().Where(e => Equals(Read(e, level.Field), Read(item, level.IdField)))
                        .Select(e => (Subject: Read(e, "Subject"), Start: (DateTime)Read(e, "StartTime"), End: (DateTime)Read(e, "EndTime"))).ToList();
                    foreach (var slot in slots)
                    {
                        builder.OpenElement(24, "td");
                        builder.AddAttribute(25, "class", "e-resource-cells");
                        foreach (var e in events.Where(e => e.Start < slot + step && e.End > slot))
                        {
                            builder.OpenElement(26, "div");
                            builder.AddAttribute(27, "class", "e-appointment");
                            builder.AddAttribute(28, "style", color);
                            builder.AddContent(29, $"{e.Subject} {e.Start:HH:mm} - {e.End:HH:mm}");
                            builder.CloseElement();
                        }
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
        }

        private static object Read(object source, string property)
        {
            return source.GetType().GetProperty(property).GetValue(source);
        }
    }
}
