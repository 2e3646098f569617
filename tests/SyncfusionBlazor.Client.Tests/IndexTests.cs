/*
 * Each test renders a fresh App with bUnit and reads the schedule back from its markup. Room rows
 * come from the header templates, bookings from pairing each cell with the column header at the
 * same index, and buttons from their exact label. Clicks re-render the same component, so later
 * queries see the new state.
 */
using System.Linq;
using AngleSharp.Dom;
using Bunit;
using Xunit;

namespace SyncfusionBlazor.Client.Tests
{
    /// <summary>
    /// Renders the app at "/", so the router and the layout bring up the Index page as in the browser.
    /// </summary>
    public class IndexTests : BunitContext
    {
        private static readonly string[] Rooms =
        {
            "Jammy 20 Conference", "Tweety 7 Cabin", "Nestle 5 Cabin", "Phoenix 15 Conference",
            "Mission 25 Cabin", "Hangout 12 Conference", "Rick Roll 31 Cabin", "Photogenic 9 Conference",
        };

        // Each row's header template as "name capacity type".
        private static string[] RoomRows(IRenderedComponent<App> app)
        {
            return app.FindAll(".template-wrap").Select(wrap => string.Join(" ", wrap.Children.Select(cell => cell.TextContent))).ToArray();
        }

        // The bookings in one room's row, each headed by the column it stands in.
        private static string[] Bookings(IRenderedComponent<App> app, string room)
        {
            // Header i lines up with cell i of a row because both start with the resource column,
            // whose header is empty.
            var headers = app.FindAll("th").Select(header => header.TextContent).ToArray();
            // Rows are matched on the exact .room-name text, and Single throws when none or
            // several match, so a duplicated room also fails here.
            var row = app.FindAll("tr").Single(tr => tr.QuerySelector(".room-name")?.TextContent == room);
            // Cells without a booking give null and are dropped, and only the first appointment in
            // a cell is read.
            return row.Children.Select((cell, i) => cell.QuerySelector(".e-appointment") is IElement booking ? headers[i] + " " + booking.TextContent : null)
                .Where(booking => booking != null).ToArray();
        }

        private static void Click(IRenderedComponent<App> app, string label)
        {
            app.FindAll("button").Single(button => button.TextContent == label).Click();
        }

        [Fact]
        public void ShowsTheEightRoomsInOrderWithTheirHeaderTemplate()
        {
            Assert.Equal(Rooms, RoomRows(Render<App>()));
        }

        [Fact]
        public void DayViewShowsEachBookingInItsRoomFrom0930To1100()
        {
            var app = Render<App>();

            // The 09:30 to 11:00 booking overlaps the 09:00 cell (09:30 < 10:00) and the 10:00
            // cell (11:00 > 10:00), but not the 11:00 cell, because its end is not after 11:00.
            Assert.Equal(new[] { "09:00 Meeting 09:30 - 11:00", "10:00 Meeting 09:30 - 11:00" }, Bookings(app, "Jammy"));
            Assert.Equal(new[] { "09:00 Conference 09:30 - 11:00", "10:00 Conference 09:30 - 11:00" }, Bookings(app, "Tweety"));
            Assert.Empty(Bookings(app, "Nestle"));
        }

        [Fact]
        public void WeekViewShowsSundayToSaturdayWithTheBookingsOnThursday()
        {
            var app = Render<App>();

            Click(app, "Timeline Week");

            // The week starts on the Sunday on or before the selected date, so the empty corner
            // header comes first and seven day headers follow.
            Assert.Equal(new[] { "", "Sun 27 Jan", "Mon 28 Jan", "Tue 29 Jan", "Wed 30 Jan", "Thu 31 Jan", "Fri 1 Feb", "Sat 2 Feb" },
                app.FindAll("th").Select(header => header.TextContent));
            Assert.Equal(new[] { "Thu 31 Jan Meeting 09:30 - 11:00" }, Bookings(app, "Jammy"));
            Assert.Equal(new[] { "Thu 31 Jan Conference 09:30 - 11:00" }, Bookings(app, "Tweety"));
        }

        [Fact]
        public void AddResourcePutsJackFirstAndLeavesTheBookingsInTheirRooms()
        {
            var app = Render<App>();

            Click(app, "Add Resource");

            Assert.Equal(new[] { "Jack 31 Conference" }.Concat(Rooms), RoomRows(app));
            // Bookings are tied to rooms by id, so the new row stays empty while Jammy keeps its
            // two cells.
            Assert.Empty(Bookings(app, "Jack"));
            Assert.Equal(new[] { "09:00 Meeting 09:30 - 11:00", "10:00 Meeting 09:30 - 11:00" }, Bookings(app, "Jammy"));

            // A second click must not add room 9 again under the same id.
            Click(app, "Add Resource");

            Assert.Equal(new[] { "Jack 31 Conference" }.Concat(Rooms), RoomRows(app));
        }
    }
}
