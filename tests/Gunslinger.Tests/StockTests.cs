/*
 * Drives the handheld app end to end through its stock screens. Each test may first change the
 * shared Data, then runs scripted taps and scans inside Ui.Run and checks message boxes and
 * control contents. After the UI session ends, it reads the stored quantity back through Balance.
 * Count is the common final step on the location-balance screen for both the set and add tasks.
 */
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Controls;
using Xunit;

namespace Gunslinger.Tests
{
    /// <summary>Stock in Locations, Add Stock to Location and Stock Locator.</summary>
    public class StockTests : AppTest
    {
        /// <summary>
        /// Fills in quantity and comment, then submits; callers read the outcome from Boxes.Last
        /// afterwards.
        /// </summary>
        private static void Count(string count, string comment)
        {
            Screen.Type(Gun.LocationBalance, "txtCount", count);
            Screen.Type(Gun.LocationBalance, "txtComments", comment);
            Screen.Tap(Gun.LocationBalance, "btnSubmit");
        }

        [Fact]
        public void StockInLocationsSetsTheCount()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock in Locations");
                Scan("A-01-01");
                Scan("BOLT-M8");
                Count("33", "ok");
                // A comment of "ok" is rejected, and the stored quantity must still be its
                // starting 40; only the second submit with a longer comment goes through.
                Assert.Equal("Warning: Please provide a comment!", Boxes.Last);
                Assert.Equal(40, Balance(1, 110));
                Count("33", "Counted after delivery");
                Assert.Equal("Success...: A-01-01's Stock Quantity has been updated!", Boxes.Last);
                // The first history line describes the count just made.
                var history = Screen.Get<HistoryLine[]>(Gun.History, "_lines")[0];
                Assert.Equal("33 x BOLT-M8 in A-01-01", Screen.Get<Label>(history, "lblNarrative").Text);
            });
            // Checked after Ui.Run returns: the quantity is replaced by 33, not added to 40.
            Assert.Equal(33, Balance(1, 110));
        }

        [Fact]
        public void StockInLocationsWarnsOfAPickInProgress()
        {
            // Setting status 2 on pick 5001 makes the app treat it as in progress, so the count of
            // 5 is refused and the quantity stays at 60.
            Data.Picks.Single(p => p.Id == 5001).Status = 2;
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock in Locations");
                Scan("A-01-02");
                Scan("NUT-M8");
                Count("5", "Counted after delivery");
                Assert.StartsWith("Warning: Pick 5001 is in progress", Boxes.Last);
            });
            Assert.Equal(60, Balance(2, 111));
        }

        [Fact]
        public void AddStockToLocationAddsToTheCount()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Add Stock to Location");
                // Uses manual entry instead of Scan: tapping the picture box opens a ManualInput,
                // and btnCall submits its text.
                Screen.Tap(Gun.LocationBalance, "pbLocation");
                Screen.Get<ManualInput>(Gun.LocationBalance, "locationManual").TextBoxText = "A-01-02";
                Screen.Tap(Screen.Get<ManualInput>(Gun.LocationBalance, "locationManual"), "btnCall");
                Screen.Tap(Gun.LocationBalance, "pbAddStock");
                Screen.Get<ManualInput>(Gun.LocationBalance, "stockManual").TextBoxText = "NUT-M8";
                Screen.Tap(Screen.Get<ManualInput>(Gun.LocationBalance, "stockManual"), "btnCall");
                Count("15", "Found on the shelf");
            });
            // 60 at the start plus the 15 added gives 75, so this task adds rather than sets.
            Assert.Equal(75, Balance(2, 111));
        }

        [Fact]
        public void AddStockWhoseReplyIsLostIsNotAddedTwice()
        {
            // Drops the first reply to this call, so the network error appears as the
            // second-to-last box. A final 75 rather than 90 shows the 15 was applied once.
            LoseFirstReplyTo("AddToLocationBalanceWithComment");
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Add Stock to Location");
                Scan("A-01-02");
                Scan("NUT-M8");
                Count("15", "Found on the shelf");
                Assert.Equal("Error: Unable to connect to the wireless network. Contact IT if the problem persists.", Boxes.Shown[Boxes.Shown.Count - 2]);
            });
            Assert.Equal(75, Balance(2, 111));
        }

        [Fact]
        public void StockLocatorListsEachLocationWithItsQuantity()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Locator");
                Scan("CABLE-5");
                // Lines are read in panel order, so the expected refs must appear in that order.
                var lines = Screen.All<RackLine>(Screen.Get<Panel>(Gun.StockFind, "pnlStockFound"));
                Assert.Equal(new[] { "A-01-01 50", "A-02-01 7", "S-01-01 10" },
                    lines.Select(l => l.RackLocation.Ref + " " + Screen.Get<Label>(l, "lblQuantity").Text));
                // An unknown code leaves an error box rather than a list.
                Scan("NOPE-1");
                Assert.Equal("Error: Not a valid Stock Code", Boxes.Last);
            });
        }

        [Fact]
        public void StockLocatorScrollsThroughMoreListingsThanFit()
        {
            // Two extra balances give BOLT-M8 six locations, more than the panel shows at once.
            // The asserts require that the last line still fits within the panel height and that
            // the scroll bar is enabled.
            Data.Balances.Add(new WarehouseServer.Balance { StockId = 1, LocationId = 112, Quantity = 3 });
            Data.Balances.Add(new WarehouseServer.Balance { StockId = 1, LocationId = 104, Quantity = 2 });
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Locator");
                Scan("BOLT-M8");
                var panel = Screen.Get<Panel>(Gun.StockFind, "pnlStockFound");
                var lines = Screen.All<RackLine>(panel);
                Assert.Equal(6, lines.Count);
                Assert.True(lines.Last().Bottom <= panel.Height);
                Assert.True(Screen.Get<VScrollBar>(Gun.StockFind, "vScrollBar").Enabled);
            });
        }

        [Fact]
        public void StockLocatorKeepsAClientIdOfTwoDigits()
        {
            // A second CABLE-5 under client 12 at location 113; scanning "12+CABLE-5" must pick
            // this stock, and only B-01-01 may be listed.
            Data.Stock.Add(new WarehouseServer.Stock { Id = 9, ClientId = 12, Code = "CABLE-5", Description = "Patch cable, 5 m" });
            Data.Balances.Add(new WarehouseServer.Balance { StockId = 9, LocationId = 113, Quantity = 4 });
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Locator");
                Scan("12+CABLE-5");
                Assert.Equal("Patch cable, 5 m", Screen.Get<Label>(Gun.StockFind, "lblStkDesc").Text);
                var lines = Screen.All<RackLine>(Screen.Get<Panel>(Gun.StockFind, "pnlStockFound"));
                Assert.Equal(new[] { "B-01-01" }, lines.Select(l => l.RackLocation.Ref));
            });
        }
    }
}
