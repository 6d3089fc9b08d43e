/*
 * Finds where a stock item is held. A scanned barcode or the code typed into inputBox goes through
 * Gun.Scan. A StockDto[] result shows the first item's description and fills pnlStockFound with
 * one RackLine per location returned by the server. When the rows are taller than the space below
 * pnlInfo, vScrollBar is enabled and scrolls the list by moving the panel's Top. Activate wires
 * the scanner and back-menu callbacks; Deactivate, run from the back menu, turns the scanner off
 * and pops its callback.
 */
using System;
using System.Windows.Forms;

namespace Gunslinger.Controls {
    public partial class StockFind : UserControl {
        public StockFind() {
            InitializeComponent();
        }

        public void Activate() {
            Show();
            Reset();
            this.BringToFront();

            inputBox.ClearControl();
            inputBox.Visible = false;
            inputBox.btnClickCallback = btnSubmitClick;
            pnlStockFound.Controls.Clear();

            Gun.PushBackMenuCallback(Deactivate);
            Gun.BarcodeScannedCallback = BarcodeScanned;

            // Exceptions from restarting the scanner are swallowed, so the control still opens.
            try {
                Gun.DisableBarcodeScanner();
                Gun.EnableBarcodeScanner();
            } catch (Exception) {
            }
            
        }

        private void BarcodeScanned(string barcode) {
            StockCheck(barcode);
        }

        private void StockCheck(string s) {
            var obj = Gun.Scan(s);

            if (obj == null) {
                MessageBox.Show("Not a valid Stock Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1);
                Reset();
                return;
            }

            // A result that is not a StockDto[] is ignored without a message, and only the first
            // element of the array is used.
            var stockDto = obj as Vector.StockDto[];
            if (stockDto != null) {
                lblStkDesc.Text = stockDto[0].Description;
                LoadStock(stockDto[0].StockId);
            }
        }

        private void btnSubmitClick() {
            StockCheck(inputBox.TextBoxText);
        }

        private void Reset() {
            inputBox.ClearControl();
            pnlStockFound.Controls.Clear();
            vScrollBar.Enabled = false;
            lblStkDesc.Text = "";
        }

        private void LoadStock(int stockId) {
            Gun.Working("Loading");
            var height = 0;

            // A null result counts as no locations, which leaves an empty list and the scroll bar
            // off.
            var listings = Server.GetStockLocation(stockId, 0) ?? new Vector.LocationDto[0];

            pnlStockFound.Controls.Clear();
            foreach (var listing in listings) {
                var line = new RackLine();
                line.LoadLocation(listing, 0);
                line.Top = height;
                line.Width = 150;
                pnlStockFound.Controls.Add(line);
                height += line.Height;
            }
            // The panel holds every listing, so the scroll range covers them all.
            pnlStockFound.Height = height;

            // Scrolling is enabled only when the listings are taller than the visible panel.
            if (height > Height - pnlInfo.Bottom) {
                ResizeScrollBar();
                vScrollBar.Enabled = true;
            } else {
                vScrollBar.Enabled = false;
            }
            
            Gun.Finished();
        }

        private void Deactivate() {
            Hide();
            SendToBack();

            Gun.DisableBarcodeScanner();
            Gun.PopBackMenuCallback();
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e) {
            // At Value 0 the list sits just under pnlInfo; each unit of Value moves it up one
            // pixel.
            pnlStockFound.Top = -(vScrollBar.Value) + pnlInfo.Bottom;
        }

        private void ResizeScrollBar() {
            vScrollBar.Height = Height - pnlInfo.Bottom;
            // With pnlInfo.Bottom 83 and Height 216 the view is 133 high. 200 pixels of rows give
            // Maximum 67, LargeChange 68, then Maximum 134. The highest reachable value is Maximum
            // - LargeChange + 1, which is 67, and at that value the list's bottom meets the
            // control's bottom.
            vScrollBar.Maximum = pnlStockFound.Height - (Height - pnlInfo.Bottom);
            vScrollBar.LargeChange = vScrollBar.Maximum + 1;
            vScrollBar.Maximum = vScrollBar.LargeChange * 2 - 2;
            pnlStockFound.Top = -(vScrollBar.Value) + pnlInfo.Bottom;
        }

        private void pbStockcon_Click(object sender, EventArgs e) {
            // The icon toggles the manual entry box, and focus is set on the box either way.
            if (!inputBox.Visible) {
                inputBox.Visible = true;
                inputBox.SetFocus();
            } else {
                inputBox.Visible = false;
                inputBox.SetFocus();
            }
            
        }
    }
}
