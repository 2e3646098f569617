/*
 * Renders a page at the site root with a button and a room-grouped timeline scheduler, followed by
 * the page's CSS. BuildRenderTree lays out the schedule with a three-column resource header
 * template, day and week timeline views, grouping by the "Rooms" resource, and two events. Each
 * event is tied to a room when its RoomId equals that room's id. A reference capture stores the
 * rendered schedule in ScheduleObj, and the button's handler uses it to insert one more room at
 * the top of the list on the first click. The TypeInference helpers open the generic
 * ScheduleResource and ScheduleEventSettings components so that their item type follows from the
 * data passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http;
using SyncfusionBlazor.Client.Pages;
using SyncfusionBlazor.Client.Shared;
using Syncfusion.EJ2.Blazor.Buttons;
using Syncfusion.EJ2.Blazor.Schedule;
using Microsoft.AspNetCore.Components.RenderTree;

namespace SyncfusionBlazor.Client.Pages
{
    [Microsoft.AspNetCore.Components.LayoutAttribute(typeof(SyncfusionBlazor.Client.Shared.MainLayout))]
    [Microsoft.AspNetCore.Components.RouteAttribute("/")]
    public class Index: Microsoft.AspNetCore.Components.ComponentBase
    {
        /// <summary>
        /// Filled by the reference capture in BuildRenderTree once the schedule instance exists;
        /// AddResources calls into it.
        /// </summary>
        EjsSchedule<AppointmentData> ScheduleObj;
        /// <summary>
        /// Latches after the first successful AddResource call, so every later click returns early.
        /// </summary>
        bool ResourceDataAdded;

        /// <summary>
        /// One scheduler event. RoomId is the field the Rooms resource is keyed on, so an event
        /// shows in the row of the room whose id equals it; the recurrence members keep their
        /// defaults in the shown data.
        /// </summary>
        public class AppointmentData
        {
            public int Id { get; set; }
            public string Subject { get; set; }
            public string Location { get; set; }
            public DateTime StartTime { get; set; }
            public DateTime EndTime { get; set; }
            public string Description { get; set; }
            public bool IsAllDay { get; set; }
            public string RecurrenceRule { get; set; }
            public string RecurrenceException { get; set; }
            public int? RecurrenceID { get; set; }
            public int RoomId { get; set; }
        }

        /// <summary>
        /// Shape handed to the schedule as ModelType; the resource header template reads
        /// ResourceData.Text, Capacity and Type under these same names.
        /// </summary>
        public class TemplateArgs
        {
            public ResourceDataModel ResourceData { get; set; }
        }

        public class ResourceDataModel
        {
            public string Type { get; set; }
            public string Text { get; set; }
            public int Capacity { get; set; }
        }

        /// <summary>
        /// Every sequence number is a fixed literal in ascending order so the renderer's diff can
        /// match frames between renders; nested fragments carry on the same numbering instead of
        /// restarting at zero.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
        {
            builder.OpenComponent<EjsButton>(0);
            // Created with this as the receiver, so the component re-renders after AddResources
            // returns.
            builder.AddAttribute(1, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => AddResources()
            ));
            builder.AddAttribute(2, "Content", "Add Resource");
            builder.CloseComponent();

            builder.AddMarkupContent(3, "\r\n");

            builder.OpenComponent<EjsSchedule<AppointmentData>>(4);
            builder.AddAttribute(5, "ModelType", Model);
            builder.AddAttribute(6, "Width", "100%");
            builder.AddAttribute(7, "Height", "550px");
            // Opens the schedule on the day both events fall on, so they are visible without
            // navigating.
            builder.AddAttribute(8, "SelectedDate", new DateTime(2019, 01, 31));
            builder.AddAttribute(9, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((builder1) =>
            {
                builder1.AddMarkupContent(10, "\r\n    ");
                builder1.OpenComponent<ScheduleTemplates>(11);
                // Invoked per room row; the object argument is read through dynamic, so member
                // names are bound at run time and a missing member throws RuntimeBinderException
                // rather than failing the build.
                builder1.AddAttribute(12, "ResourceHeaderTemplate", (Microsoft.AspNetCore.Components.RenderFragment<object>)((resourceData) => (builder4) =>
                {
                    builder4.AddMarkupContent(13, "\r\n            ");
                    // The three child divs match the CSS below: each takes 33.3% of the row, and
                    // under 550px width the capacity and type divs are hidden, leaving only the
                    // name.
                    builder4.OpenElement(14, "div");
                    builder4.AddAttribute(15, "class", "template-wrap");
                    builder4.AddMarkupContent(16, "\r\n                ");

                    builder4.OpenElement(17, "div");
                    builder4.AddAttribute(18, "class", "room-name");
                    builder4.AddContent(19, ((dynamic)resourceData).ResourceData.Text);
                    builder4.CloseElement();
                    builder4.AddMarkupContent(20, "\r\n                ");

                    builder4.OpenElement(21, "div");
                    builder4.AddAttribute(22, "class", "room-capacity");
                    builder4.AddContent(23, ((dynamic)resourceData).ResourceData.Capacity);
                    builder4.CloseElement();
                    builder4.AddMarkupContent(24, "\r\n                ");

                    builder4.OpenElement(25, "div");
                    builder4.AddAttribute(26, "class", "room-type");
                    builder4.AddContent(27, ((dynamic)resourceData).ResourceData.Type);
                    builder4.CloseElement();
                    builder4.AddMarkupContent(28, "\r\n            ");

                    builder4.CloseElement();
                    builder4.AddMarkupContent(29, "\r\n        ");

                }
                ));
                builder1.CloseComponent();

                builder1.AddMarkupContent(30, "\r\n    ");

                builder1.OpenComponent<ScheduleViews>(31);
                builder1.AddAttribute(32, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((builder2) =>
                {
                    builder2.AddMarkupContent(33, "\r\n        ");

                    builder2.OpenComponent<ScheduleView>(34);
                    // Only these two timeline views are registered, which is why the CSS targets
                    // the timeline view classes.
                    builder2.AddAttribute(35, "Option", Syncfusion.EJ2.Blazor.Schedule.View.TimelineDay);
                    builder2.CloseComponent();

                    builder2.AddMarkupContent(36, "\r\n        ");

                    builder2.OpenComponent<ScheduleView>(37);
                    builder2.AddAttribute(38, "Option", Syncfusion.EJ2.Blazor.Schedule.View.TimelineWeek);
                    builder2.CloseComponent();

                    builder2.AddMarkupContent(39, "\r\n    ");

                }
                ));
                builder1.CloseComponent();

                builder1.AddMarkupContent(40, "\r\n    ");

                builder1.OpenComponent<ScheduleGroup>(41);
                // This entry must match the Name given to the resource further down ("Rooms");
                // AddResources targets the same name.
                builder1.AddAttribute(42, "Resources", Resources);
                builder1.CloseComponent();

                builder1.AddMarkupContent(43, "\r\n    ");

                builder1.OpenComponent<ScheduleResources>(44);
                builder1.AddAttribute(45, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((builder3) =>
                {
                    builder3.AddMarkupContent(46, "\r\n        ");

                    // Sequence numbers are paired with each value: the room list, the event field
                    // "RoomId" that links events to rooms, the header title, the resource name,
                    // and the lowercase property names used for text, id and color. For example,
                    // event Id 2 has RoomId 2, so it lands in the row of the room with id 2. The
                    // type argument is object because DataResource is a List<object>.
                    __Blazor.SyncfusionBlazor.Client.Pages.Index.TypeInference.CreateScheduleResource_0<object>(builder3, 47, 48, DataResource, 49, "RoomId", 50, "Room type", 51, "Rooms", 52, "text", 53, "id", 54, "color");
                    builder3.AddMarkupContent(55, "\r\n    ");

                }
                ));
                builder1.CloseComponent();

                builder1.AddMarkupContent(56, "\r\n    ");

                // Binds the two events; TValue is AppointmentData, matching the schedule's own
                // type parameter.
                __Blazor.SyncfusionBlazor.Client.Pages.Index.TypeInference.CreateScheduleEventSettings_1<AppointmentData>(builder1, 57, 58, DataSource);
                builder1.AddMarkupContent(59, "\r\n");
            }
            ));

            // Runs only after the schedule component instance exists, so ScheduleObj stays null
            // until the first render has produced it.
            builder.AddComponentReferenceCapture(60, (__value) => {
     ScheduleObj = (Syncfusion.EJ2.Blazor.Schedule.EjsSchedule<SyncfusionBlazor.Client.Pages.Index.AppointmentData>)__value;
});
            builder.CloseComponent();

            builder.AddMarkupContent(61, "\r\n");

            // The 33.3% flex basis gives three equal columns in both the header cells and the
            // template. The media query widens each div to 100% and hides type and capacity, so
            // narrow screens show the room name alone.
            builder.AddMarkupContent(62, "<style>\r\n    .e-schedule .e-timeline-view .e-resource-left-td {\r\n        vertical-align: bottom;\r\n    }\r\n\r\n    .e-schedule.e-device .e-timeline-view .e-resource-left-td {\r\n        width: 75px;\r\n    }\r\n\r\n    .e-schedule .e-timeline-view .e-resource-left-td .e-resource-text {\r\n        display: flex;\r\n        font-weight: 500;\r\n        padding: 0;\r\n    }\r\n\r\n        .e-schedule .e-timeline-view .e-resource-left-td .e-resource-text > div {\r\n            border-right: 1px solid rgba(0, 0, 0, 0.12);\r\n            border-top: 1px solid rgba(0, 0, 0, 0.12);\r\n            flex: 0 0 33.3%;\r\n            font-weight: 500;\r\n            height: 36px;\r\n            line-height: 34px;\r\n            padding-left: 5px;\r\n        }\r\n\r\n            .e-schedule .e-timeline-view .e-resource-left-td .e-resource-text > div:last-child {\r\n                border-right: 0;\r\n            }\r\n\r\n    .e-schedule .template-wrap {\r\n        display: flex;\r\n        height: 100%;\r\n        text-align: left;\r\n    }\r\n\r\n        .e-schedule .template-wrap > div {\r\n            border-right: 1px solid rgba(0, 0, 0, 0.12);\r\n            flex: 0 0 33.3%;\r\n            font-weight: 500;\r\n            line-height: 56px;\r\n            overflow: hidden;\r\n            padding-left: 5px;\r\n            text-overflow: ellipsis;\r\n        }\r\n\r\n            .e-schedule .template-wrap > div:last-child {\r\n                border-right: 0;\r\n            }\r\n\r\n    .e-schedule .e-timeline-view .e-resource-cells,\r\n    .e-schedule .e-timeline-month-view .e-resource-cells {\r\n        padding-left: 0;\r\n    }\r\n\r\n    .e-schedule .e-timeline-view .e-date-header-wrap table col,\r\n    .e-schedule .e-timeline-view .e-content-wrap table col {\r\n        width: 100px;\r\n    }\r\n\r\n    .e-schedule .e-read-only {\r\n        opacity: .8;\r\n    }\r\n\r\n    @media (max-width: 550px) {\r\n        .e-schedule .e-timeline-view .e-resource-left-td {\r\n            width: 100px;\r\n        }\r\n\r\n            .e-schedule .e-timeline-view .e-resource-left-td .e-resource-text > div,\r\n            .e-schedule .template-wrap > div {\r\n                flex: 0 0 100%;\r\n            }\r\n\r\n                .e-schedule .template-wrap > div:first-child {\r\n                    border-right: 0;\r\n                }\r\n\r\n                .e-schedule .e-timeline-view .e-resource-left-td .e-resource-text > div:first-child {\r\n                    border-right: 0;\r\n                }\r\n\r\n        .e-schedule .room-type,\r\n        .e-schedule .room-capacity {\r\n            display: none;\r\n        }\r\n    }\r\n</style>");
        }

        public void AddResources()
        {
            // ScheduleObj is only set once the schedule has rendered and its reference was
            // captured. A click before that would throw NullReferenceException. ResourceData is
            // inserted at index 0 of the "Rooms" level on the first click only, as its ids must
            // stay unique.
            if (ResourceDataAdded)
            {
                return;
            }
            ScheduleObj.AddResource(ResourceData, "Rooms", 0);
            // Set only after AddResource returns, so if that call throws, the flag stays false and
            // the next click tries again.
            ResourceDataAdded = true;
        }

        /// <summary>
        /// Room inserted by the button. Its id 9 lies outside the 1–8 range of DataResource, and
        /// its properties use the same lowercase names that TextField, IdField and ColorField point
        /// at.
        /// </summary>
        public List<Object> ResourceData { get; set; } = new List<Object>
{
      new {text = "Jack", id= 9, color= "#ea7a57", capacity = 31, type= "Conference"},
 };
        /// <summary>
        /// Group levels for the schedule; the single entry groups rows by rooms only.
        /// </summary>
        public string[] Resources { get; set; } = new string[] { "Rooms" };
        /// <summary>
        /// Both events share one time window but carry different RoomId values, so each sits in its
        /// own row instead of overlapping. Rooms 3 to 8 start empty.
        /// </summary>
        List<AppointmentData> DataSource = new List<AppointmentData>()
{
            new AppointmentData() {
                Id= 1, Subject= "Meeting", StartTime= new DateTime(2019, 01, 31, 9, 30, 0), EndTime= new DateTime(2019, 01, 31, 11, 0, 0), RoomId= 1
            },
            new AppointmentData() {
                Id= 2, Subject= "Conference", StartTime= new DateTime(2019, 01, 31, 9, 30, 0), EndTime= new DateTime(2019, 01, 31, 11, 0, 0), RoomId= 2
            },
};

        /// <summary>
        /// Rooms shown as resource rows, in list order; ids 1–8 are the values events match through
        /// RoomId. The anonymous types force the list to List&lt;object&gt;.
        /// </summary>
        public List<Object> DataResource { get; set; } = new List<Object>
{
      new {text = "Jammy", id= 1, color= "#ea7a57", capacity = 20, type= "Conference"},
      new {text = "Tweety", id= 2, color= "#7fa900", capacity = 7, type= "Cabin"},
      new {text = "Nestle", id= 3, color= "#5978ee", capacity = 5, type= "Cabin"},
      new {text = "Phoenix", id= 4, color= "#fec200", capacity = 15, type= "Conference"},
      new {text = "Mission", id= 5, color= "#df5286", capacity = 25, type= "Cabin"},
      new {text = "Hangout", id= 6, color= "#00bdae", capacity = 12, type= "Conference"},
      new {text = "Rick Roll", id= 7, color= "#865fcf", capacity = 31, type= "Cabin"},
      new {text = "Photogenic", id= 8, color= "#710193", capacity = 9, type= "Conference"},
};
        /// <summary>
        /// Passed to the schedule as ModelType; it is created empty and nothing here fills
        /// ResourceData.
        /// </summary>
        public TemplateArgs Model = new TemplateArgs();
    }
}

namespace __Blazor.SyncfusionBlazor.Client.Pages.Index
{
    /// <summary>
    /// Generic wrappers that let the item type of ScheduleResource and ScheduleEventSettings be
    /// inferred from the IEnumerable&lt;T&gt; data argument. Sequence numbers come from the caller
    /// so they stay within the page's own numbering.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Opens ScheduleResource&lt;TItem&gt; and sets seven attributes in the given order, using
        /// each __seqN as the sequence number for __argN.
        /// </summary>
        public static void CreateScheduleResource_0<TItem>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Collections.Generic.IEnumerable<TItem> __arg0, int __seq1, string __arg1, int __seq2, string __arg2, int __seq3, string __arg3, int __seq4, string __arg4, int __seq5, string __arg5, int __seq6, string __arg6)
        {
            __builder.OpenComponent<global::Syncfusion.EJ2.Blazor.Schedule.ScheduleResource<TItem>>(seq);
            __builder.AddAttribute(__seq0, "DataSource", __arg0);
            __builder.AddAttribute(__seq1, "Field", __arg1);
            __builder.AddAttribute(__seq2, "Title", __arg2);
            __builder.AddAttribute(__seq3, "Name", __arg3);
            __builder.AddAttribute(__seq4, "TextField", __arg4);
            __builder.AddAttribute(__seq5, "IdField", __arg5);
            __builder.AddAttribute(__seq6, "ColorField", __arg6);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Opens ScheduleEventSettings&lt;TValue&gt; with its DataSource as the only attribute.
        /// </summary>
        public static void CreateScheduleEventSettings_1<TValue>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::System.Collections.Generic.IEnumerable<TValue> __arg0)
        {
            __builder.OpenComponent<global::Syncfusion.EJ2.Blazor.Schedule.ScheduleEventSettings<TValue>>(seq);
            __builder.AddAttribute(__seq0, "DataSource", __arg0);
            __builder.CloseComponent();
        }
    }
}
