/*
 * Stacks two fill-docked picture boxes and brings forward whichever image exactly matches the
 * control's size, rechecking when an image is set or the large box resizes with the control.
 * Clicks on either picture are raised as the control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gunslinger.Controls
{
    public partial class Cameleon : UserControl
    {
        public Image LargeImage
        {
            get
            {
                return pbLarge.Image;
            }

            set
            {
                pbLarge.Image = value;
                Display();
            }
        }

        public Image SmallImage
        {
            get
            {
                return pbSmall.Image;
            }

            set
            {
                pbSmall.Image = value;
                Display();
            }
        }

        public Cameleon()
        {
            InitializeComponent();
        }

        private void Display()
        {
            // The small image wins when both match; if neither matches, the current front box
            // stays. Example: a 16x16 control with a 16x16 small image shows the small box.
            if ((pbSmall.Image != null) && (Width == pbSmall.Image.Width) && (Height == pbSmall.Image.Height))
            {
                pbSmall.Show();
                pbSmall.BringToFront();
            }
            else if ((pbLarge.Image != null) && (Width == pbLarge.Image.Width) && (Height == pbLarge.Image.Height))
            {
                pbLarge.Show();
                pbLarge.BringToFront();
            }
        }

        private void pbLarge_Resize(object sender, EventArgs e)
        {
            Display();
        }

        private void ProcessClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
