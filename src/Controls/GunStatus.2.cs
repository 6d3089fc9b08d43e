using System;
using System.Linq;
using System.Windows.Forms;
using Gunslinger.Utilities;

namespace Gunslinger.Controls
{
    public partial class GunStatus : UserControl
    {
        public GunStatus()
        {
            InitializeComponent();
        }

        public string Barcode
        {
            set
            {
                // Disabling then enabling restarts the 2.5 second countdown, so the indicator
                // stays for a full interval after each new event.
                timerReset.Enabled = false;
                lblBarcode.Text = value;
                // pbStatus is a 32x96 strip seen through a 24-high panel, so each frame is one
                // panel height; this shifts up one frame.
                pbStatus.Top = -pnlStatus.Height;
                timerReset.Enabled = true;
            }
        }

        public string KeyEntry
        {
            set
            {
                timerReset.Enabled = false;
                lblBarcode.Text = value;
                pbStatus.Top = -2*pnlStatus.Height; // indicates a keyed number
                timerReset.Enabled = true;
            }
        }

        public bool PingStatus
        {
            set
            {
                pbPing.Visible = !value;
                if (value)
                {
                    timerReset.Enabled = false;
                    pbPong.Visible = true;
                    timerReset.Enabled = true;
                }
            }
        }

        public string ScreenTap
        {
            set
            {
                timerReset.Enabled = false;
                lblBarcode.Text = value;
                pbStatus.Top = -3*pnlStatus.Height; // indicates a screen tap
                timerReset.Enabled = true;
            }
        }

        public int Signal
        {
            set
            {
                // Rounds to the nearest 20 with a 9 offset, e.g. 50 gives 59/20 = 2 bars and 30
                // gives 1; pbSignal then moves left 20 pixels per bar.
                var bars = (value+9)/20;
                pbSignal.Left = -bars*20;
            }
        }

        private void camHistory_Click(object sender, EventArgs e)
        {
            Gun.History.Activate();
        }

        private void cbEmulate_SelectedIndexChanged(object sender, EventArgs e)
        {
            var code = cbEmulate.SelectedValue.ToString();
            // The "#" entry is the placeholder; resetting SelectedIndex to 0 below fires this
            // handler again, and this check ends it there.
            if (code == "#") return;
            Gun.BarcodeScanned(code);
            cbEmulate.SelectedIndex = 0; // reset the dropdown
        }

        private void timerReset_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is only restarted by the setters above.
            timerReset.Enabled = false;
            lblBarcode.Text = "";
            pbStatus.Top = 0;
            pbPong.Visible = false;
        }

        public void QueueLength(int count)
        {
            // Two queued items per step, capped at 5, e.g. 7 gives 3 and shifts pbLink 60 pixels;
            // the cap keeps the 120-wide image inside the 20-wide panel.
            pbLink.Left = -20*Math.Min(count / 2, 5);
        }
    }
}
