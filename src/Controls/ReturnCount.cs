/*
 * Runs a return count for one activity. LoadActivity claims the activity on the server with status
 * 9, fetches its stock and presets each item's Processed to Needed. It then shows five
 * ReturnCountLine rows per page in pnlList, and each row reports edits back through UpdateItem.
 * The arrow buttons keep Page between 0 and Last - 1 and call PopulateLines to rebuild the rows.
 * Activate pushes ProcessNoResponse onto the back menu and Deactivate pops it, so Back acts like
 * declining the count; submitting sends the whole StockItems array, and every outcome ends in
 * Deactivate, which reloads the activity list.
 */
using System;
using System.Windows.Forms;

namespace Gunslinger.Controls {
    public partial class ReturnCount : UserControl {

        /// <summary>
        /// Rows per page; both the page count and each page's starting index come from it.
        /// </summary>
        private const int Lines = 5;

        private int Page { get; set; }
        private int Last { get; set; }

        private Vector.StockDto[] StockItems { get; set; }

        private Vector.PickDto ReturnActivity { get; set; }

        public ReturnCount() {
            InitializeComponent();
        }

        public delegate void PickListDelegate(bool complete, bool collect);

        /// <summary>
        /// callBack is not read here. Pushing ProcessNoResponse makes the back menu release the
        /// activity with status 7 rather than just hiding this control.
        /// </summary>
        public void Activate(PickListDelegate callBack) {
            Visible = true;
            Gun.PushBackMenuCallback(ProcessNoResponse);
            Show();
            BringToFront();

            Gun.FinishedCallback();

            Gun.BackMenu.Enabled = true;
        }

        public void LoadActivity(Vector.PickDto activity) {
            Gun.Working("Loading Items");

            Gun.MainMenu.Enabled = false;

            ReturnActivity = activity;

            // A negative result means the server refused the claim, so the control closes before
            // any stock is fetched or shown.
            var res = Server.SetReturnCountStatus(ReturnActivity.ActivityId, Gun.UserId, 9);

            if (res < 0) {
                MessageBox.Show("This pick has already been started or completed", "Too Late", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                Deactivate();
                return;
            }

            StockItems = Server.GetReturnCountStock(activity.ActivityId);

            // Counts start at the needed amount, so items the user never edits are submitted as
            // fully counted.
            SetDefaultCounts();

            Page = 0;

            // Ceiling division by Lines. For example, 10 items give 14 / 5 = 2 pages, 11 give 3,
            // and 0 items still give 1 page.
            Last = Math.Max(1, (StockItems.Length + Lines - 1) / Lines);

            PopulateLines();

            // pbFirst, pbLast and the two ...First icons sit at almost the same spots as the arrow
            // and fast-forward buttons, which carry the click handlers; with more than one page
            // they are hidden, leaving those buttons exposed.
            if (Last > 1) {
                pbFirst.Visible = false;
                pbLast.Visible = false;
                pbLeftFfFirst.Visible = false;
                pbRightFfirst.Visible = false;
            }

            Gun.FinishedCallback();
        }

        public void PopulateLines() {
            ClearControls();

            // Rows start at Page * Lines: with 11 items and Page 2, index starts at 10, one row is
            // built, and the loop stops when index reaches 11.
            int index = Page*Lines;
            int top = 0;

            for (int i = 0; i < Lines; i++) {
                if (index == StockItems.Length) {
                    break;
                } else {
                    // Each row gets UpdateItem as its callback and is stacked directly under the
                    // previous one.
                    var line = new ReturnCountLine(UpdateItem) {Top = top};

                    top += line.Height;

                    line.LoadLine(StockItems[index]);
                    pnlList.Controls.Add(line);
                    index++;
                }
            }
            // Shown one-based, so the last of three pages reads 3/3.
            lblPage.Text = string.Format("{0}/{1}", (Page + 1), Last);
        }

        public void SetDefaultCounts() {
            foreach (var s in StockItems) {
                s.Processed = s.Needed;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e) {
            // Yes submits and No releases the activity. Cancel calls LoadActivity, which claims
            // the activity again and resets every count to Needed, so any edits are discarded.
            var res = MessageBox.Show("Are you sure you want to return this count?", "Confirm", MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (res == DialogResult.Yes) {
                Gun.Working("Please wait");

                bool exec = Server.ProcessReturnStockCount(StockItems, ReturnActivity.ActivityId, Gun.UserId,
                                                           Gun.WarehouseId);

                if (exec) {
                    Gun.FinishedCallback();
                    MessageBox.Show("Return Count Successfully Processed!", "Success", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                } else {
                    Gun.FinishedCallback();
                    MessageBox.Show("Return Count Unsuccessful this time. Please try again or Contact IT Support.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                // The control closes whether the submit succeeded or not.
                Deactivate();
            }

            if (res == DialogResult.No) {
                ProcessNoResponse();
            }

            if (res == DialogResult.Cancel) {
                Gun.Working("Please wait");

                LoadActivity(ReturnActivity);
            }
        }

        /// <summary>
        /// Shared by the No answer and the back menu: it sets status 7, warns on a negative result,
        /// and closes the control either way.
        /// </summary>
        private void ProcessNoResponse() {
            Gun.Working("Please wait");

            var res1 = Server.SetReturnCountStatus(ReturnActivity.ActivityId, Gun.UserId, 7);
            if (res1 < 0) {
                Gun.FinishedCallback();
                MessageBox.Show("Error updating pick status please contact IT Support.", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            Deactivate();

            Gun.FinishedCallback();
        }

        private void Deactivate() {

            Gun.BackMenu.Enabled = true;
            Gun.PopBackMenuCallback();
            SendToBack();
            Hide();
            ClearControls();

            Gun.MainMenu.Enabled = true;

            Gun.ActivityList.Reload();
        }

        /// <summary>
        /// Disposing a child removes it from pnlList.Controls, so the count drops on each pass and
        /// the loop ends once the panel is empty.
        /// </summary>
        private void ClearControls() {
            while (pnlList.Controls.Count > 0) pnlList.Controls[0].Dispose();
        }

        private void pbLeft_Click(object sender, EventArgs e) {
            // Page 0 is the first page, so Left does nothing there.
            if (Page == 0) {
                return;
            }

            Page -= 1;
            PopulateLines();
        }

        private void pbRight_Click(object sender, EventArgs e) {
            // Right does nothing on the last page, Last - 1.
            if ((Page + 1) == Last) {
                return;
            }

            Page += 1;
            PopulateLines();
        }

        private void pbRightFf_Click(object sender, EventArgs e) {
            // Jumps forward four pages, clamped to the last one: Page 1 with Last 3 becomes 2.
            Page = Math.Min(Page + 4, Last - 1);
            PopulateLines();
        }

        private void pbLeftFf_Click(object sender, EventArgs e) {
            // Jumps back four pages, clamped at 0.
            Page = Math.Max(0, Page - 4);
            PopulateLines();
        }

        /// <summary>
        /// Sets Processed, the count that is submitted, on every item with a matching StockId, so
        /// duplicate ids all get the same amount.
        /// </summary>
        public void UpdateItem(int stockId, int amount) {
            foreach (var s in StockItems) {
                if (s.StockId == stockId) {
                    s.Processed = amount;
                }
            }
        }
    }
}
