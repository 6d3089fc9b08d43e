/*
 * Drives pick lists through the UI: listing and shortages, item scans on the rack list, quantity
 * checks, finishing with delivery options and a printed label, refused stock codes, filtered
 * paging and the pick detail panel. The helpers chain in order: StartPick opens the pick, a stock
 * code scan opens the rack list, PickFrom picks from one location, and Deliver finishes.
 * Assertions cover message boxes and the balances and pick fields left in Data.
 */
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Controls;
using Xunit;

namespace Gunslinger.Tests
{
    /// <summary>Pick Lists, from the list to the delivery label, and the pick detail.</summary>
    public class PickTests : AppTest
    {
        /// <summary>
        /// The rack list must already be open for this stock code; the location is scanned first,
        /// then the code, then the quantity is submitted.
        /// </summary>
        internal static void PickFrom(string location, string stockCode, string quantity)
        {
            Scan(location);
            Scan(stockCode);
            Screen.Type(Gun.RackList, "txtQuantity", quantity);
            Screen.Tap(Gun.RackList, "btnOK");
        }

        /// <summary>Opens a pick from the task menu and presses Start.</summary>
        private void StartPick(int pickId)
        {
            OpenTaskMenu();
            Task("Pick Lists");
            OpenRow(pickId);
            Screen.Tap(Gun.TaskList, "btnAction");
        }

        /// <summary>Finish, then the delivery options: package type, quantity, weight and dimensions.</summary>
        internal static DeliveryOptions Deliver(string weight)
        {
            Screen.Tap(Gun.TaskList, "btnAction");
            // The options panel is reached through a private field of the task list.
            var options = Screen.Get<DeliveryOptions>(Gun.TaskList, "deliveryOptions");
            Assert.True(options.Visible);
            Screen.Get<ComboBox>(options, "cboPackageType").SelectedIndex = 0;
            Screen.Type(options, "txtQuantity", "1");
            Screen.Type(options, "txtWeight", weight);
            Screen.Type(options, "txtLength", "40");
            Screen.Type(options, "txtWidth", "30");
            Screen.Type(options, "txtHeight", "20");
            Screen.Tap(options, "btnFinish");
            return options;
        }

        [Fact]
        public void PickListIsPickedCompletedAndLabelled()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Pick Lists");
                Assert.Equal(new[] { 5001, 5002, 5003 }, Rows());
                // 5004 is not among the rows but is reported in Shortage; once 5001 is done, it
                // fills the third row.
                Assert.Equal(new[] { 5004 }, Gun.Shortage);
                OpenRow(5001);
                Screen.Tap(Gun.TaskList, "btnAction");
                Scan("BOLT-M8");
                Assert.True(Gun.RackList.Visible);
                // A quantity of 0 is refused.
                PickFrom("A-01-01", "BOLT-M8", "0");
                Assert.Equal(": Enter a number above 0!", Boxes.Last);
                // The pick needs 10 BOLT-M8, so 12 is refused. The rack list stays open, which is
                // why 6 is retyped without scanning again.
                PickFrom("A-01-01", "BOLT-M8", "12");
                Assert.Equal(": Only 10 needed to complete!", Boxes.Last);
                Screen.Type(Gun.RackList, "txtQuantity", "6");
                Screen.Tap(Gun.RackList, "btnOK");
                // 6 + 4 = 10 completes the item and closes the rack list.
                PickFrom("A-01-02", "BOLT-M8", "4");
                Assert.False(Gun.RackList.Visible);
                Scan("NUT-M8");
                PickFrom("A-02-01", "NUT-M8", "20");
                var options = Deliver("3.5");
                Assert.Equal("A label for consignment 'PL5001' has been successfully printed off!",
                    Screen.Get<Label>(options, "lblResult").Text);
                Screen.Tap(options, "btnOk");
                Assert.Equal(new[] { 5002, 5003, 5004 }, Rows());
            });
            // 34 = 40 - 6 from A-01-01, and 10 = 30 - 20 NUT-M8 from A-02-01.
            Assert.Equal(34, Balance(1, 110));
            Assert.Equal(21, Balance(1, 111));
            Assert.Equal(10, Balance(2, 112));
            var pick = Data.Picks.Single(p => p.Id == 5001);
            Assert.Equal(new[] { 10, 20 }, pick.Items.Select(i => i.Processed));
            Assert.Equal(3, pick.Status);
            // Length comes from the 40 entered in the delivery options.
            Assert.Equal(40, pick.Length);
            Assert.True(pick.LabelPrinted);
        }

        [Fact]
        public void PickRefusesAStockCodeNotOnThePick()
        {
            Ui.Run(() =>
            {
                StartPick(5003);
                Scan("BOLT-M8");
                Assert.Equal("Warning: Not a valid stock code!", Boxes.Last);
                // The second scan is refused the same way, so there are two warnings and the rack
                // list never opens.
                Scan("SID+1");
                Assert.Equal(new[] { "Warning: Not a valid stock code!", "Warning: Not a valid stock code!" }, Boxes.Shown);
                Assert.False(Gun.RackList.Visible);
            });
        }

        [Fact]
        public void AnEmptiedLocationOpensNoQuantity()
        {
            // Setting the A-01-01 balance to exactly 6 means picking 6 empties it. When the
            // location is scanned again, the rack list opens with its quantity box disabled.
            Data.Balances.Single(b => b.StockId == 1 && b.LocationId == 110).Quantity = 6;
            Ui.Run(() =>
            {
                StartPick(5001);
                Scan("BOLT-M8");
                PickFrom("A-01-01", "BOLT-M8", "6");
                Screen.Back();
                Scan("BOLT-M8");
                Scan("A-01-01");
                Scan("BOLT-M8");
                Assert.False(Screen.Get<TextBox>(Gun.RackList, "txtQuantity").Enabled);
            });
        }

        [Fact]
        public void SearchPagesThroughTheMatchesOnly()
        {
            // With these three "Leeds order" picks, 5001 also matches, which makes four matches
            // and three rows per page. The right arrow then shows only 5007, and the lower-case
            // filter matches the mixed-case narrative.
            foreach (var id in new[] { 5005, 5006, 5007 })
                Data.Picks.Add(new WarehouseServer.Pick { Id = id, Kind = WarehouseServer.PickKind.Pick, WarehouseId = 1,
                    Narrative = "Leeds order " + id, Items = { new WarehouseServer.PickItem { StockId = 3, Needed = 1 } } });
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Pick Lists");
                Screen.Type(Gun.ActivityList, "txtFilter", "leeds");
                Screen.Tap(Gun.ActivityList, "btnSearch");
                Assert.Equal(new[] { 5001, 5005, 5006 }, Rows());
                Screen.Tap(Gun.ActivityList, "pbRight");
                Assert.Equal(new[] { 5007 }, Rows());
                // An empty filter brings back the unfiltered first page.
                Screen.Type(Gun.ActivityList, "txtFilter", "");
                Screen.Tap(Gun.ActivityList, "btnSearch");
                Assert.Equal(new[] { 5001, 5002, 5003 }, Rows());
            });
        }

        [Fact]
        public void BackFromAnItemGivesThePickListTheScanner()
        {
            Ui.Run(() =>
            {
                StartPick(5001);
                Scan("BOLT-M8");
                // Back closes the rack list and hands scanning back to the pick list. The next
                // scan opens the rack list for NUT-M8 without showing any box.
                Screen.Back();
                Assert.False(Gun.RackList.Visible);
                Scan("NUT-M8");
                Assert.True(Gun.RackList.Visible);
                Assert.Equal("NUT-M8", Screen.Get<Label>(Gun.RackList, "lblStockCode").Text);
                Assert.Empty(Boxes.Shown);
            });
        }

        [Fact]
        public void PickDetailShowsStatusDatesAndItems()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Pick Lists");
                // The first activity line is reached through the list's private PickLines field.
                var line = Screen.Get<ActivitiyLine[]>(Gun.ActivityList, "PickLines")[0];
                Screen.Tap(line, "pbInfo");
                var detail = Gun.ActivityDetail;
                Assert.True(detail.Visible);
                Assert.Equal("Pick 5001 Details", Screen.Get<Label>(detail, "lblHeading").Text);
                Assert.Equal("Waiting", Screen.Get<Label>(detail, "lblStatus").Text);
                Assert.StartsWith("Required: 12/15/2026", Screen.Get<Label>(detail, "lblWhen").Text);
                Assert.StartsWith("Created: 12/12/2026", Screen.Get<Label>(detail, "lblCreated").Text);
                var items = Screen.Get<Panel>(detail, "pnlThings").Controls.OfType<ActivityStockLine>()
                    .Select(s => Screen.Get<Label>(s, "lblCode").Text);
                // The detail lists NUT-M8 before BOLT-M8, the reverse of the Items order shown by
                // the Processed counts of 10 and 20.
                Assert.Equal(new[] { "NUT-M8", "BOLT-M8" }, items);
                Screen.Back();
                Assert.False(detail.Visible);
            });
        }
    }
}
