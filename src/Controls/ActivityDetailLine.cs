using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public partial class ActivityDetailLine : UserControl
    {
        public ActivityDetailLine()
        {
            InitializeComponent();
        }

        public void LoadPick(PickDto pick)
        {
            lblId.Text = pick.ActivityId.ToString();
            // The done mark is shown only for picks whose status is Picked.
            pbDone.Visible = (pick.StatusId == (int)PickStatus.Picked);
        }
    }
}
