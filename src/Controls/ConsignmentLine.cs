/*
 * Shows one consignment as a row whose behaviour depends on its mode. LoadConsignment stores the
 * consignment and mode and fills the reference, required date, pick count and first narrative, so
 * it must run before any click. Clicking the row hands the consignment to the screen for that
 * mode, and the detail icon opens the detail view. The owner sets Callback and ManualCallback, and
 * the configuration screen reaches Callback through CallbackTarget.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Vector;
using Gunslinger.Utilities;

namespace Gunslinger.Controls
{
    public partial class ConsignmentLine : UserControl
    {
        public delegate void ConsignmentLineCallback();
        /// <summary>
        /// Receives the consignment reference when a dispatch is confirmed by tapping instead of
        /// scanning.
        /// </summary>
        public delegate void ManualProcessDelegate(string barcode);

        public ConsignmentLineCallback Callback { get; set; }
        public ManualProcessDelegate ManualCallback { get; set; }
        /// <summary>
        /// Set in LoadConsignment and read on every click, so it also decides what the detail icon
        /// passes on.
        /// </summary>
        public ConsignmentMode Mode { get; set; }
        private ConsignDto Consignment { get; set; }

        public ConsignmentLine()
        {
            InitializeComponent();
        }

        private void pnlContent_Click(object sender, EventArgs e)
        {
            switch (Mode)
            {
                case ConsignmentMode.Pick:
                case ConsignmentMode.PickAndPack:
                    Gun.ActivityList.Activate(ActivityType.Consignment, Consignment.Id);
                    break;

                case ConsignmentMode.Configure:
                    // The working indicator stays up while the configuration screen is activated
                    // and is cleared only after its Callback is wired.
                    Gun.Working("Analysing picks");
                    Gun.Configuration.Activate(Consignment);
                    Gun.Configuration.Callback = CallbackTarget;
                    Gun.Finished();
                    break;

                case ConsignmentMode.Dispatch:
                    // When scanning is enforced the row only warns. Without a ManualCallback the
                    // click does nothing.
                    if (Gun.ScanningIsEnforced)
                    {
                        MessageBox.Show("Please scan the consignment barcode!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    if (ManualCallback == null)
                    {
                        return;
                    }

                    // The default button is No, so dispatch needs an explicit Yes.
                    DialogResult dr = MessageBox.Show(Consignment.Reference, "Dispatch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        ManualCallback(Consignment.Reference);
                    }
 
                    break;

                case ConsignmentMode.Collect:
                    Gun.EngineerCollect.Activate(Consignment); 
                    break;
            }
        }

        /// <summary>
        /// Public so the configuration screen can call it; it does nothing while Callback is null.
        /// </summary>
        public void CallbackTarget()
        {
            if (Callback != null)
            {
                Callback();
            }
        }

        public void LoadConsignment(ConsignDto consignment, ConsignmentMode mode)
        {
            Consignment = consignment;
            Mode = mode;
            // References starting with # are replaced by the numeric id, e.g. "ID = 42".
            lblRef.Text = Consignment.Reference.StartsWith("#") 
                ? String.Format("ID = {0}", Consignment.Id) 
                : Consignment.Reference;
            // The calendar marker shows only for the RequiredOn service level, though the date
            // text is always filled.
            cmDate.Visible = (consignment.PickListServiceLevelId == (int)PickServiceLevel.RequiredOn);
            lblDate.Text = String.Format("{0} {1}", consignment.RequiredDate.ToShortDateString(), consignment.RequiredDate.ToShortTimeString());
            switch (Mode)
            {
                case ConsignmentMode.Pick:
                case ConsignmentMode.PickAndPack:
                    // Only picked picks count as done, e.g. 2 of 5 shows "2/5".
                    int pickedUp = consignment.Picks.Count(p => p.StatusId == (int)PickStatus.Picked);
                    lblPicks.Text = String.Format("{0}/{1}", pickedUp, Consignment.Picks.Length);
                    lblPicks.ForeColor = System.Drawing.Color.Red;
                    break;

                case ConsignmentMode.Configure:
                case ConsignmentMode.Collect:
                    // Configure and Collect show every pick as done in green, e.g. "5/5"; Dispatch
                    // shows just the count.
                    lblPicks.Text = String.Format("{0}/{1}", Consignment.Picks.Length, Consignment.Picks.Length);
                    lblPicks.ForeColor = System.Drawing.Color.Green;
                    break;

                case ConsignmentMode.Dispatch:
                    lblPicks.Text = Consignment.Picks.Length.ToString();
                    lblPicks.ForeColor = System.Drawing.Color.Orange;
                    break;
            }

            // An empty pick list leaves the note blank.
            lblNote.Text = (Consignment.Picks.Length > 0) ? Consignment.Picks[0].Narrative : string.Empty;
        }

        private void pbDetail_Click(object sender, EventArgs e)
        {
            Gun.ActivityDetail.Activate(Consignment, Mode);
        }
    }
}
