/*
 * Fills one history row: the type picks a 32-pixel band of a tall icon strip, and the title gets
 * the current short time.
 */
using System;
using System.Windows.Forms;

namespace Gunslinger.Controls
{
    public partial class HistoryLine : UserControl
    {
        public HistoryLine()
        {
            InitializeComponent();
        }

        public void LoadLine(HistoryType type, string title, string narrative)
        {
            pbIcon.Top = -(int)type * 32 - 1;
            lblTitle.Text = DateTime.Now.ToShortTimeString() + ": " + title;
            lblNarrative.Text = narrative;
        }
    }
}
