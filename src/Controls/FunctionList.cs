using System;
using System.Windows.Forms;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    /// <summary>
    /// Function list is the getting started screen that is displayed at application start
    /// and allows the user to select a function to perform.
    /// </summary>
    public partial class FunctionList : UserControl
    {
        private int scrollHeight;
        private int headerHeight;

        public FunctionList()
        {
            InitializeComponent();
        }

        private void Check_Click(object sender, EventArgs e)
        {
            Gun.LocationBalance.Activate("StockIn");
        }

        private void ConsignCollect_Click(object sender, EventArgs e)
        {
            Gun.Consignments.Activate(ConsignmentMode.Collect);
        }

        private void ConfigConsignment_Click(object sender, EventArgs e)
        {
            Gun.Consignments.Activate(ConsignmentMode.Configure);
        }

        private void DispatchConsignments_Click(object sender, EventArgs e)
        {
            // A busy indicator covers the courier load done during activation. It is cleared once
            // activation returns.
            Gun.Working("Loading couriers");
            Gun.Consignments.Activate(ConsignmentMode.Dispatch);
            Gun.Finished();
        }

        private void Locate_Click(object sender, EventArgs e)
        {
            Gun.StockFind.Activate();
        }

        private void Move_Click(object sender, EventArgs e)
        {
            Gun.StockMovement.Activate();
        }

        private void PickAndPack_Click(object sender, EventArgs e)
        {
            Gun.Consignments.Activate(ConsignmentMode.PickAndPack);
        }

        private void PickConsignment_Click(object sender, EventArgs e)
        {
            Gun.Consignments.Activate(ConsignmentMode.Pick);
        }

        private void Picks_Click(object sender, EventArgs e)
        {
            Gun.ActivityList.Activate(ActivityType.Pick, null);
        }

        private void PutAway_Click(object sender, EventArgs e)
        {
            Gun.ActivityList.Activate(ActivityType.Booking, null);
        }

        private void Return_Click(object sender, EventArgs e)
        {
            Gun.ActivityList.Activate(ActivityType.Return, null);
        }

        private void ReturnCount_Click(object sender, EventArgs e)
        {
            Gun.ActivityList.Activate(ActivityType.ReturnCount, null);
        }

        public void Activate()
        {
            UploadErrors();
            BringToFront();
            Show();
            var canCheck = Server.StockAmendAccess(GunslingerAction.CanCheckStock);
            // Stock checking is enabled only when the current user is in the list the server
            // returns for CanCheckStock.
            pnlCheck.Enabled = canCheck.Contains(Gun.UserId);

            // Both heights must be captured before ResizeScrollBar runs, because it and the scroll
            // handler use them. The scroll area is the control height minus the header.
            scrollHeight = Height - pnlHeader.Height;
            headerHeight = pnlHeader.Height;
            ResizeScrollBar();
          
            // Uploads logged errors whenever the activity list or consignments screen closes.
            // Removed first, so repeated visits keep one subscription each.
            Gun.ActivityList.Deactivated -= ActivityList_Deactivated;
            Gun.ActivityList.Deactivated += ActivityList_Deactivated;
            Gun.Consignments.Deactivated -= ActivityList_Deactivated;
            Gun.Consignments.Deactivated += ActivityList_Deactivated;
        }

        private void ActivityList_Deactivated(object sender, EventArgs e)
        {
            UploadErrors();
        }

        private void UploadErrors()
        {
            Logging.UploadExceptions();
        }

        public void Deactivate()
        {
            SendToBack();
            Hide();
        }

        private void Collect_Click(object sender, EventArgs e)
        {
            Gun.ActivityList.Activate(ActivityType.Collect, null);
        }

        private void Add_Click(object sender, EventArgs e)
        {
            Gun.LocationBalance.Activate("AddStock");
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Moves the task panel up by the scroll offset while keeping it just below the header.
            // At Value 0 the panel starts at the header's height.
            pnlSelect.Top = -vScrollBar.Value + headerHeight;
        }

        private void ResizeScrollBar()
        {
            var heightLeft = pnlSelect.Height - scrollHeight;

            vScrollBar.Height = scrollHeight;

            vScrollBar.Maximum = heightLeft;
            // Sets the thumb size so the largest reachable Value equals heightLeft. With Height
            // 216 and a 30-pixel header, scrollHeight is 186 and heightLeft is 476 - 186 = 290.
            // LargeChange becomes 291 and Maximum becomes 580, so Value can reach 580 - 291 + 1 =
            // 290. At that point the panel's bottom lines up with the bottom of the control.
            vScrollBar.LargeChange = vScrollBar.Maximum + 1;
            vScrollBar.Maximum = (vScrollBar.LargeChange * 2) - 2;

            pnlSelect.Top = -vScrollBar.Value + headerHeight;
        }
    }
}
