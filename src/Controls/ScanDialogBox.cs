/*
 * Shows a scan prompt on top of the form and passes each barcode string given to barcodeScan
 * straight to the callback the host assigns through btnClickCallback, while Activate stores a code
 * and brings the control to the front.
 */
using System;
using System.Windows.Forms;

namespace Gunslinger.Controls
{
    public partial class ScanDialogBox : UserControl
    {
        private string _code;
        private BtnClickCallBack _btnCallBack;

        public delegate void BtnClickCallBack(string s);

        public ScanDialogBox()
        {
            InitializeComponent();
        }

        public BtnClickCallBack btnClickCallback
        {
            get { return _btnCallBack; }
            set { _btnCallBack = value; }

        }
        public void Activate(string code)
        {
            _code = code;
            Show();
            BringToFront();
        }

        public void barcodeScan(String s)
        {
            // Called without a null check, so btnClickCallback must be assigned before any scan
            // arrives.
            btnClickCallback(s);

        }
    }
}
