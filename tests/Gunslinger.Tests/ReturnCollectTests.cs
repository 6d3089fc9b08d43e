/*
 * Covers Return Count, where opening a row claims the pick and a per-line amount is checked
 * against what can be returned. It also covers Engineer Collect, where Accept needs a signature
 * stroke. Each test drives the screens from the task menu and checks boxes, rows and the status,
 * holder, counts or signature left in Data.
 */
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Controls;
using Xunit;

namespace Gunslinger.Tests
{
    /// <summary>Return Count and Engineer Collect.</summary>
    public class ReturnCollectTests : AppTest
    {
        [Fact]
        public void ReturnCountIsClaimedShownAndConfirmed()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Return Count");
                Assert.Equal(new[] { 9001, 9002 }, Rows());
                OpenRow(9001);
                // Opening the row claims the pick, which sets status 9.
                Assert.Equal(9, Data.Picks.Single(p => p.Id == 9001).Status);
                var lines = Screen.All<ReturnCountLine>(Screen.Get<Panel>(Gun.ReturnCount, "pnlList"));
                Assert.Equal(new[] { "GLOVE-L", "CABLE-5", "NUT-M8" }, lines.Select(l => Screen.Get<Label>(l, "lblStockCode").Text));
                // Amounts are typed per line. 4 for NUT-M8 exceeds the 1 available, so an error is
                // shown and that box is cleared.
                Screen.Type(lines[1], "txtAmount", "1");
                Screen.Type(lines[2], "txtAmount", "4");
                Assert.Equal("Error: Too many! Only 1 available to return.", Boxes.Last);
                Assert.Equal("", Screen.Get<TextBox>(lines[2], "txtAmount").Text);
                // 0 is accepted as a count for GLOVE-L.
                Screen.Type(lines[0], "txtAmount", "0");
                Screen.Tap(Gun.ReturnCount, "btnSubmit");
                Assert.Equal("Success: Return Count Successfully Processed!", Boxes.Last);
                Assert.Equal(new[] { 9002 }, Rows());
            });
            // The counts are read in the order the pick's Items hold them.
            Assert.Equal(new[] { 0, 1, 1 }, Data.Picks.Single(p => p.Id == 9001).Items.Select(i => i.Counted));
        }

        [Fact]
        public void ReturnCountHeldByAnotherUserIsTooLate()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Return Count");
                OpenRow(9002);
                // Another user (1002) holds 9002, so opening it shows Too Late, loads no lines and
                // leaves the holder unchanged.
                Assert.Equal("Too Late: This pick has already been started or completed", Boxes.Shown.First());
                Assert.False(Gun.ReturnCount.Visible);
                Assert.Empty(Screen.Get<Panel>(Gun.ReturnCount, "pnlList").Controls);
            });
            Assert.Equal(1002, Data.Picks.Single(p => p.Id == 9002).HolderId);
        }

        [Fact]
        public void ReturnCountAnsweredNoIsReleased()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Return Count");
                OpenRow(9001);
                // Answering No at Submit releases the pick: its status goes to 7 and both rows
                // stay listed.
                Boxes.Answers.Enqueue(DialogResult.No);
                Screen.Tap(Gun.ReturnCount, "btnSubmit");
                Assert.Equal(new[] { 9001, 9002 }, Rows());
            });
            Assert.Equal(7, Data.Picks.Single(p => p.Id == 9001).Status);
        }

        [Fact]
        public void EngineerCollectIsSignedAndAccepted()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Engineer Collect");
                Assert.Equal(new[] { 8001, 8002 }, Rows());
                OpenRow(8001);
                var counts = Screen.All<CollectLine>(Screen.Get<Panel>(Gun.EngineerCollect, "pnlList")).Select(l => Screen.Get<Label>(l, "lblCount"));
                Assert.Equal(new[] { "4", "8" }, counts.Select(c => c.Text));
                // The second count, 8, is shown in red.
                Assert.Equal(System.Drawing.Color.Red, counts.Last().ForeColor);
                var accept = Screen.Get<Button>(Gun.EngineerCollect, "btnAccept");
                // Accept stays disabled until a stroke has been drawn on the signature pad.
                Assert.False(accept.Enabled);
                Screen.Stroke(Screen.Get<PictureBox>(Screen.Get<SignPad>(Gun.EngineerCollect, "signPad"), "pbSign"));
                Screen.Tap(accept);
                Assert.Equal(new[] { 8002 }, Rows());
            });
            var signature = Data.Picks.Single(p => p.Id == 8001).Signature;
            // Only the first two bytes of the stored signature are checked.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, signature.Take(2));
        }
    }
}
