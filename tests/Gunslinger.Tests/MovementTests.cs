/*
 * Exercises the one stock movement screen from three task menu entries: free moves, put-away from
 * goods-in and returns. Each test drives scans and quantities through Move, then checks message
 * boxes, screen visibility and the balances left in Data. The refusal in the first test shows that
 * A-01-01 holds 40 BOLT-M8 (balance key 1, 110), and later steps start from that figure.
 */
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Controls;
using Xunit;

namespace Gunslinger.Tests
{
    /// <summary>Stock Movement, Put Away Stock and Returns, all through the StockMovement screen.</summary>
    public class MovementTests : AppTest
    {
        /// <summary>
        /// The stock code and any locations must already have been scanned; this only enters the
        /// quantity and presses Move.
        /// </summary>
        private static void Move(string quantity)
        {
            Screen.Type(Gun.StockMovement, "txtQuantity", quantity);
            Screen.Tap(Gun.StockMovement, "btnMove");
        }

        [Fact]
        public void StockMovementMovesPartOfALocationsStock()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Movement");
                Assert.True(Gun.StockMovement.Visible);
                Scan("BOLT-M8");
                // Scanning the stock code first lists the four locations that hold it.
                Assert.Equal(4, Screen.All<RackLine>(Screen.Get<Panel>(Gun.StockMovement, "pnlLocations")).Count);
                // The first location scanned is the source and the second is the destination.
                Scan("A-01-01");
                Scan("B-01-01");
                Move("50");
                // Asking for 50 of the 40 available is refused and the balance is left as it was.
                // The split drops the box's caption prefix, which comes before the first ": ".
                Assert.Equal("Only 40 are available in the location!", Boxes.Last.Split(new[] { ": " }, 2, System.StringSplitOptions.None)[1]);
                Assert.Equal(40, Balance(1, 110));
                // Moving 15 leaves 40 - 15 = 25 in A-01-01 and brings B-01-01 (key 113) to 25.
                Move("15");
                Assert.Equal(25, Balance(1, 110));
                Assert.Equal(25, Balance(1, 113));
                // The first entry in the history's line array holds this move's narrative.
                var history = Screen.Get<HistoryLine[]>(Gun.History, "_lines")[0];
                Assert.Contains("15 x BOLT-M8 from A-01-01 to B-01-01", Screen.Get<Label>(history, "lblNarrative").Text);
            });
        }

        [Fact]
        public void StockMovementWhoseReplyIsLostIsNotMovedTwice()
        {
            // The first reply to the movement call is dropped. The balances checked after the run
            // must show a single move of 15, not 30.
            LoseFirstReplyTo("StockMovement");
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Movement");
                Scan("BOLT-M8");
                Scan("A-01-01");
                Scan("B-01-01");
                Move("15");
            });
            Assert.Equal(25, Balance(1, 110));
            Assert.Equal(25, Balance(1, 113));
        }

        [Fact]
        public void MovementRefusesAZeroOrNonNumericQuantity()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock Movement");
                Scan("NUT-M8");
                Scan("A-02-01");
                Scan("A-01-01");
                // Zero and a word get the same message, and the 30 NUT-M8 in A-02-01 stay
                // untouched.
                Move("0");
                Move("ten");
                Assert.Equal(new[] { ": Enter a number!", ": Enter a number!" }, Boxes.Shown);
                Assert.Equal(30, Balance(2, 112));
            });
        }

        [Fact]
        public void PutAwayMovesEachItemFromGoodsInAndLeavesTheList()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Put Away Stock");
                Assert.Equal(new[] { 6001, 6002 }, Rows());
                OpenRow(6001);
                Screen.Tap(Gun.TaskList, "btnAction");
                // For a put-away, scanning an item opens the movement screen with goods-in as the
                // source, so only the destination is scanned next.
                Scan("DRILL-18");
                Assert.True(Gun.StockMovement.Visible);
                Scan("A-02-01");
                Move("4");
                Scan("TAPE-50");
                Scan("B-01-01");
                Move("5");
                // TAPE-50 started with 12 in goods-in. After 5 are moved its line shows 7, and
                // moving those 7 clears the last item and closes the screen, leaving 12 in
                // B-01-01.
                var goodsIn = Screen.All<RackLine>(Screen.Get<Panel>(Gun.StockMovement, "pnlLocations"))[0];
                Assert.Equal("7", Screen.Get<Label>(goodsIn, "lblQuantity").Text);
                Move("7");
                Assert.False(Gun.StockMovement.Visible);
                var finish = Screen.Get<Button>(Gun.TaskList, "btnAction");
                // A green Finish button means every item has been put away.
                Assert.Equal(System.Drawing.Color.Green, finish.BackColor);
                // While another user holds the pick, Finish fails with an error and the task list
                // stays. Restoring holder 1001 lets it complete with status 3 and drop off the
                // list.
                Data.Picks.Single(p => p.Id == 6001).HolderId = 1002;
                Screen.Tap(finish);
                Assert.Equal("Error: A problem was encountered. Please check the quantities put away", Boxes.Last);
                Assert.True(Gun.TaskList.Visible);
                Data.Picks.Single(p => p.Id == 6001).HolderId = 1001;
                Screen.Tap(finish);
                Assert.Equal(new[] { 6002 }, Rows());
            });
            Assert.Equal(0, Balance(4, 101));
            Assert.Equal(4, Balance(4, 112));
            Assert.Equal(12, Balance(5, 113));
            Assert.Equal(3, Data.Picks.Single(p => p.Id == 6001).Status);
        }

        [Fact]
        public void ReturnsMoveAVanReturnAndACancelledPick()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Returns");
                Assert.Equal(new[] { 7001, 7002 }, Rows());
                OpenRow(7001);
                Screen.Tap(Gun.TaskList, "btnAction");
                Scan("GLOVE-L");
                Move("2");
                Screen.Back();
                // Answering No after only 2 of the return have been moved keeps the pick at status
                // 2 and on the task list. The remaining 3 then complete it, giving 2 + 3 = 5 at
                // key 6, 102.
                Boxes.Answers.Enqueue(DialogResult.No);
                Screen.Tap(Gun.TaskList, "btnAction");
                Assert.Equal(2, Data.Picks.Single(p => p.Id == 7001).Status);
                Assert.True(Gun.TaskList.Visible);
                Scan("GLOVE-L");
                Move("3");
                Screen.Tap(Gun.TaskList, "btnAction");
                OpenRow(7002);
                Screen.Tap(Gun.TaskList, "btnAction");
                Scan("ROUTER-X");
                Scan("A-02-01");
                // Moving 3 ROUTER-X is refused with "Only 2 needed", the only box of that kind in
                // this run, and then 2 completes the pick.
                Move("3");
                Move("2");
                Screen.Tap(Gun.TaskList, "btnAction");
                Assert.Empty(Rows());
                Assert.Equal(new[] { ": Only 2 needed to complete!" }, Boxes.Shown.Where(b => b.Contains("Only")));
            });
            Assert.Equal(5, Balance(6, 102));
            Assert.Equal(10, Balance(7, 112));
        }
    }
}
