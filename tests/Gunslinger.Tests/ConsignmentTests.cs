/*
 * Drives the handheld's consignment screens end to end against the test warehouse server. Each
 * test opens the task menu, picks a consignment task and works the list through the screens' own
 * controls. It then checks what the screens show and, after Ui.Run returns, what the server's data
 * holds. Consignments and Line read the list panel's visible ConsignmentLine rows by their lblRef
 * label, and PickAndComplete chains the steps of one pick using PickTests' helpers.
 */
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Controls;
using Xunit;

namespace Gunslinger.Tests
{
    /// <summary>Pick by Consignment, Order Fulfilment, Configure, Dispatch, Collect and the consignment detail.</summary>
    public class ConsignmentTests : AppTest
    {
        /// <summary>
        /// Gives the references in the order the rows are drawn, top to bottom, as Screen.All sorts
        /// them; hidden rows are left out.
        /// </summary>
        private static string[] Consignments()
        {
            return Screen.All<ConsignmentLine>(Screen.Get<Panel>(Gun.Consignments, "pnlList"))
                .Select(l => Screen.Get<Label>(l, "lblRef").Text).ToArray();
        }

        /// <summary>
        /// First throws when no visible row carries the reference, so a test stops at the lookup
        /// rather than tapping a null.
        /// </summary>
        private static ConsignmentLine Line(string reference)
        {
            return Screen.All<ConsignmentLine>(Screen.Get<Panel>(Gun.Consignments, "pnlList"))
                .First(l => Screen.Get<Label>(l, "lblRef").Text == reference);
        }

        /// <summary>Opens a pick of the consignment, picks its one item in full and completes it.</summary>
        private void PickAndComplete(int pickId, string location, string stockCode, string quantity)
        {
            // The pick must still be a visible row of the activity list, else OpenRow's First
            // throws; the callers expect the completed pick to drop out of Rows afterwards.
            OpenRow(pickId);
            Screen.Tap(Gun.TaskList, "btnAction");
            Scan(stockCode);
            PickTests.PickFrom(location, stockCode, quantity);
            PickTests.Deliver("1.5");
        }

        [Fact]
        public void PickByConsignmentLeavesThePendingListWhenItsLastPickIsDone()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Pick by Consignment");
                Assert.Equal(new[] { "CN-301" }, Consignments());
                Screen.Tap(Line("CN-301"), "pnlContent");
                // CN-301 holds picks 5101 and 5102; each completed pick leaves the list, and with
                // none left Back shows the consignment gone from the pending list.
                Assert.Equal(new[] { 5101, 5102 }, Rows());
                PickAndComplete(5101, "A-01-01", "BOLT-M8", "2");
                Assert.Equal(new[] { 5102 }, Rows());
                PickAndComplete(5102, "A-01-02", "NUT-M8", "3");
                Assert.Empty(Rows());
                Screen.Back();
                Assert.Empty(Consignments());
            });
            // The test expects the consignment at status 2 and no label printed for the first pick
            // once both picks are done this way.
            Assert.Equal(2, Data.Consignments.Single(c => c.Id == 301).Status);
            Assert.False(Data.Picks.Single(p => p.Id == 5101).LabelPrinted);
        }

        [Fact]
        public void OrderFulfilmentPicksAPickAndPackConsignment()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Order Fulfilment");
                Assert.Equal(new[] { "CN-302" }, Consignments());
                Screen.Tap(Line("CN-302"), "pnlContent");
                PickAndComplete(5103, "A-02-01", "WASH-M8", "2");
                Screen.Back();
                Assert.Empty(Consignments());
            });
            // The stock balance is read straight from the server's data after the screens finish,
            // for stock 3 at location 112.
            Assert.Equal(98, Balance(3, 112));
        }

        [Fact]
        public void ConfigureGivesDimensionsCourierOptionAndQuantity()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Configure Consignments");
                Screen.Tap(Line("CN-303"), "pnlContent");
                var options = Screen.Get<DeliveryOptions>(Gun.Configuration, "configOptions");
                Assert.Equal("4.0", Screen.Get<TextBox>(options, "txtWeight").Text);
                // A weight of "0" disables Finish while "0.5" enables it, so zero is refused and a
                // positive fraction is accepted.
                Screen.Type(options, "txtWeight", "0");
                Assert.False(Screen.Get<Button>(options, "btnFinish").Enabled);
                Screen.Type(options, "txtWeight", "0.5");
                Assert.True(Screen.Get<Button>(options, "btnFinish").Enabled);
                Screen.Type(options, "txtWeight", "5");
                Screen.Tap(options, "btnFinish");
                // After the dimensions step the courier screen arrives with courier 1 and the
                // "Next Day" option already selected.
                Assert.Equal(1, Screen.Get<ComboBox>(Gun.Configuration, "cboCourier").SelectedValue);
                Assert.Equal("Next Day", Screen.Get<ComboBox>(Gun.Configuration, "cboOption").Text);
                Screen.Type(Gun.Configuration, "txtQuantity", "2");
                Screen.Tap(Gun.Configuration, "btnFinish");
                Assert.Equal("A label for consignment 'CN-303' has been successfully printed off!",
                    Screen.Get<Label>(Gun.Configuration, "lblPrintMessage").Text);
                Screen.Tap(Gun.Configuration, "btnPrintOk");
                Assert.Empty(Consignments());
            });
            var consignment = Data.Consignments.Single(c => c.Id == 303);
            // Weight 5 and quantity 2 are what the test typed; 30, 20 and 15 are the dimensions
            // the screen kept, and status 3, courier 1 and option 11 are what finishing stored.
            Assert.Equal(new object[] { 3, 1, 11, 5m, 30, 20, 15, 2 }, new object[] { consignment.Status, consignment.CourierId,
                consignment.OptionId, consignment.Weight, consignment.Length, consignment.Width, consignment.Height, consignment.Quantity });
        }

        [Fact]
        public void DispatchScansAConsignmentOfTheCourier()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                // Dispatch and Collect take consignments by scan here; the flag is set back before
                // the run ends.
                Gun.ScannerIsAvailable = true;
                Task("Dispatch Consignments");
                Screen.Choose(Screen.Get<ComboBox>(Gun.Consignments, "cboCouriers"), 0);
                Assert.Equal(new[] { "CN-304", "CN-305" }, Consignments());
                // CN-306 is not in the chosen courier's list, so the scan only shows an error box
                // and its status stays at 3.
                Scan("CN-306");
                Assert.Equal("Error: Consignment reference CN-306 could not be found!", Boxes.Last);
                Scan("CN-304");
                Assert.Equal(new[] { "CN-305" }, Consignments());
                Screen.Back();
                // CN-305 is scanned from Collect rather than Dispatch; it ends at status 3 while
                // the dispatched CN-304 reaches 4.
                Task("Collect Consignment");
                Scan("CN-305");
                Gun.ScannerIsAvailable = false;
            });
            Assert.Equal(3, Data.Consignments.Single(c => c.Id == 305).Status);
            Assert.Equal(4, Data.Consignments.Single(c => c.Id == 304).Status);
            Assert.Equal(3, Data.Consignments.Single(c => c.Id == 306).Status);
        }

        [Fact]
        public void CollectConsignmentIsSignedAndAccepted()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Collect Consignment");
                Screen.Tap(Line("CN-307"), "pnlContent");
                var list = Screen.Get<Panel>(Gun.EngineerCollect, "pnlList");
                // CN-307's collection shows two head rows and three item rows.
                Assert.Equal(2, Screen.All<CollectHead>(list).Count);
                Assert.Equal(3, Screen.All<CollectLine>(list).Count);
                // The stroke on the pad's picture box is what gives the non-empty signature
                // checked on the server record.
                Screen.Stroke(Screen.Get<PictureBox>(Screen.Get<SignPad>(Gun.EngineerCollect, "signPad"), "pbSign"));
                Screen.Tap(Gun.EngineerCollect, "btnAccept");
                Assert.False(Gun.EngineerCollect.Visible);
            });
            var consignment = Data.Consignments.Single(c => c.Id == 307);
            Assert.Equal(4, consignment.Status);
            Assert.NotEmpty(consignment.Signature);
        }

        [Fact]
        public void ConsignmentDetailShowsStatusContactAndCompletePicks()
        {
            // Marking pick 5101 as status 3 before the run makes the detail count one of CN-301's
            // two picks, shown as "1/2".
            Data.Picks.Single(p => p.Id == 5101).Status = 3;
            // CN-310 has no address and no picks, so its detail falls back to the address message
            // and an empty pnlThings.
            Data.Consignments.Add(new WarehouseServer.Consignment { Id = 310, Reference = "CN-310", WarehouseId = 1, ContactName = "E Grey" });
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Pick by Consignment");
                Screen.Tap(Line("CN-301"), "pbDetail");
                var detail = Gun.ActivityDetail;
                Assert.True(detail.Visible);
                Assert.Equal("Pending", Screen.Get<Label>(detail, "lblStatus").Text);
                Assert.Equal("Contact: R Patel", Screen.Get<Label>(detail, "lblContact").Text);
                Assert.Equal("1/2", Screen.Get<Label>(detail, "lblPicks").Text);
                Screen.Back();
                Screen.Tap(Line("CN-310"), "pbDetail");
                Assert.Equal("Consignment 310 Details", Screen.Get<Label>(detail, "lblHeading").Text);
                Assert.Equal("Address not available - please contact IT!", Screen.Get<Label>(detail, "lblDestination").Text);
                Assert.Empty(Screen.Get<Panel>(detail, "pnlThings").Controls);
            });
        }
    }
}
