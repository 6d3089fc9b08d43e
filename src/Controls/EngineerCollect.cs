/*
 * Shows either all pick lists of a consignment or the stock lines of one pick, captures a
 * signature and sends the collection to the server. Each public Activate sets one of ConsignmentId
 * or PickId and zeroes the other, rebuilds the rows in pnlList, moves the signature controls below
 * them, then calls the private Activate to show the control. Accept stays disabled until Signed
 * runs. Accepting submits the signature for whichever id is set, then Deactivate hides the control
 * and removes its back-menu callback.
 */
using System;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public partial class EngineerCollect : UserControl
    {
        public EngineerCollect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id of the consignment being collected; the pick overload sets it to 0, so a positive
        /// value selects the consignment branch on Accept.
        /// </summary>
        private int ConsignmentId { get; set; }
        /// <summary>
        /// Id of a single pick; a positive value selects the pick branch on Accept and makes
        /// Deactivate reload the activity list.
        /// </summary>
        private int PickId { get; set; }
        
        private bool UpdateRequired { get; set; }

        /// <summary>Click event handler</summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">EventArgs</param>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Each Activate leaves only one id positive, so at most one of these branches runs.
            if (PickId > 0)
            {
                // Gun.Working is paired with Gun.Finished around the server call.
                Gun.Working("Processing collection");
                var sign = Busker.BitmapToByteArray(signPad.Signature);
                var result = Server.ProcessCollection(PickId, Gun.UserId, sign);
                
                Gun.Finished();

                // An empty result means no warning; any other text is shown to the user.
                if (result != "")
                    MessageBox.Show(result, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            if (ConsignmentId > 0)
            {
                Gun.Working("Processing consignment");
                var sign = Busker.BitmapToByteArray(signPad.Signature);
                var result = Server.ProcessConsignmentCollection(ConsignmentId, Gun.UserId, sign);
                
                Gun.Finished();

                if (result != "")
                    MessageBox.Show(result, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // Runs even if a warning was shown or neither id was set.
            Deactivate();
        }

        /// <summary>Click event handler</summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">EventArgs</param>
        private void pbClear_Click(object sender, EventArgs e)
        {
            signPad.Clear();
            // Accept stays disabled until the pad's callback calls Signed again.
            btnAccept.Enabled = false;
        }

        public void Activate(ConsignDto consignment)
        {
            ConsignmentId = consignment.Id;
            PickId = 0;

            // configure UI for consignment
            lblHeading.Text = "Collect Consignment";

            // create new ui for each picklist
            var picks = Server.GetPicksByConsignment( ConsignmentId, true, true );
            while (pnlList.Controls.Count > 0) pnlList.Controls[0].Dispose();
            pnlList.Height = 32;
            // Scrolls back to the top so the Top values assigned below are measured from the start
            // of the content, not a scrolled offset.
            pnlCollect.AutoScrollPosition = new System.Drawing.Point(0, 0);

            // Running y offset: each pick heading is followed by its item lines. For example, a 20
            // px heading and two 30 px lines leave top at 80.
            int top = 0;
            foreach (var pick in picks)
            {
                var head = new CollectHead(pick) { Top = top };
                pnlList.Controls.Add(head);
                top += head.Height;

                foreach (var item in pick.Items)
                {
                    var line = new CollectLine(item) { Top = top };
                    pnlList.Controls.Add(line);
                    top += line.Height;
                }
            }

            // With no picks, top stays 0, so the list collapses and the pad sits at the top.
            pnlList.Height = top;
            signPad.Top = top;
            pbClear.Top = top + 2;
            // Places the label 4 px and the button 2 px below the pad. With top 80 and a 152 px
            // pad, the label is at 236 and the button at 234.
            lblConfirm.Top = top + signPad.Height + 4;
            btnAccept.Top = top + signPad.Height + 2;
            btnAccept.Enabled = false;
            Activate();
        }

        public void Activate(PickDto activity)
        {
            ConsignmentId = 0;
            PickId = activity.ActivityId;
            
            // configure UI for picklist
            lblHeading.Text = string.Format("{0}: {1}", activity.ActivityId, activity.Narrative);

            // clear current UI
            var items = Server.GetCollectStock(activity.ActivityId);
            while (pnlList.Controls.Count > 0) pnlList.Controls[0].Dispose();
            pnlList.Height = 32;
            pnlCollect.AutoScrollPosition = new System.Drawing.Point(0, 0);

            // Only item lines are added here, with no heading rows.
            int top = 0;
            foreach (var item in items)
            {
                var line = new CollectLine(item) { Top = top };
                pnlList.Controls.Add(line);
                top += line.Height;
            }

            pnlList.Height = top;
            signPad.Top = top;
            pbClear.Top = top + 2;
            lblConfirm.Top = top + signPad.Height + 4;
            btnAccept.Top = top + signPad.Height + 2;
            btnAccept.Enabled = false;
            Activate();
        }

        private void Activate()
        {
            // The pad calls Signed through this callback; clearing it forces a fresh signature on
            // every activation.
            signPad.Callback = Signed;
            signPad.Clear();
            
            // Deactivate pops this callback, so each activation must be matched by exactly one
            // deactivation.
            Gun.PushBackMenuCallback( Deactivate );
            BringToFront();
            Show();
        }

        public void Deactivate()
        {
            if (PickId > 0)
                Gun.ActivityList.Reload();

            Gun.PopBackMenuCallback();

            SendToBack();
            Hide();            
        }

        private void Signed()
        {
            btnAccept.Enabled = true;
        }
    }
}
