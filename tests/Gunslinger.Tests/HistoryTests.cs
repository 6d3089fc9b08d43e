/*
 * Runs a stock count and then a pick start through the UI, and opens the history panel from the
 * gun status screen. It checks that the panel lists both events in the order they happened, with
 * their titles and narrative, and that Back slides the panel away again.
 */
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Controls;
using Xunit;

namespace Gunslinger.Tests
{
    public class HistoryTests : AppTest
    {
        [Fact]
        public void HistoryListsTheSessionsEventsInOrder()
        {
            Ui.Run(() =>
            {
                OpenTaskMenu();
                Task("Stock in Locations");
                Scan("A-01-01");
                Scan("BOLT-M8");
                Screen.Type(Gun.LocationBalance, "txtCount", "33");
                Screen.Type(Gun.LocationBalance, "txtComments", "Counted after delivery");
                Screen.Tap(Gun.LocationBalance, "btnSubmit");
                Screen.Back();
                Task("Pick Lists");
                OpenRow(5001);
                Screen.Tap(Gun.TaskList, "btnAction");
                Screen.Tap(Gun.GunStatus, "camHistory");
                // Shown here means slid fully in, with Left at 0.
                Assert.True(Gun.History.Left == 0 && Gun.History.Visible);
                var lines = Screen.All<HistoryLine>(Screen.Get<Panel>(Gun.History, "pnlList"));
                Assert.Equal(2, lines.Count);
                // lines[0] is the stock count that was submitted first; lines[1] is the pick
                // started after it.
                Assert.EndsWith(": M8 hex bolts, box of 50", Screen.Get<Label>(lines[0], "lblTitle").Text);
                Assert.EndsWith(": Started Pick", Screen.Get<Label>(lines[1], "lblTitle").Text);
                Assert.Equal("for activity 5001", Screen.Get<Label>(lines[1], "lblNarrative").Text);
                Screen.Back();
                // Back slides the panel off to the left, so Left ends at minus its width or
                // further.
                Assert.True(Gun.History.Left <= -Gun.History.Width);
            });
        }
    }
}
