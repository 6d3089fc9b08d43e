/*
 * Counts stock in a location. The user picks a location and a stock item by barcode scan or typed
 * input, then sends a count and a comment to the server, which either sets the location's balance
 * or adds to it. Activate picks the mode, takes over the scanner callback and pushes Deactivate as
 * the back-menu handler, so Deactivate must follow to release both. Every lookup stores the id in
 * _locationId or _stockId together with the matching label text. The Submit button is rechecked
 * whenever the count, code or location text changes.
 */
using System.Drawing;
using System.Windows.Forms;



using System;
using System.Text;
using System.ComponentModel;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public class LocationBalance : UserControl
    {
        /// <summary>
        /// Submit sends these ids. Scans and lookups set each id together with its label text.
        /// ClearControls does not reset them, so the non-empty labels checked by SubmitButtonStatus
        /// are what keep stale ids from being sent.
        /// </summary>
        private int _locationId;
        private int _stockId;

        private IContainer components = null;

        #region Form Items

        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.PictureBox pbLocation;
        private System.Windows.Forms.PictureBox pbStock;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.PictureBox pbHeader;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbHelp;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.PictureBox pbText1;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.PictureBox pbText2;
        private ManualInput locationManual;
        private ManualInput stockManual;
        private System.Windows.Forms.PictureBox pbAddStock;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label label1;

        #endregion

        public LocationBalance()
        {
            InitializeComponent();
        }

        #region Form Part Functions

        /// <summary>
        /// The checks run in order: a comment of at least five characters after trimming ("ok"
        /// fails), then the server check for picks in progress, then a confirmation whose default
        /// button is No.
        /// </summary>
        private void btnSubmit_Click(object sender, System.EventArgs e)
        {
            string comment = txtComments.Text.Trim();
            if (comment.Length < 5)
            {
                MessageBox.Show("Please provide a comment!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            string errormsg = Server.CheckLocationForPicksInProgress(_locationId, _stockId);
            if (!string.IsNullOrEmpty(errormsg))
            {
                MessageBox.Show(errormsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            DialogResult result = MessageBox.Show("Are you Sure?",
                "Confirm", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                Gun.Working("Sending count");
                bool updated;

                // The add-stock icon's visibility is the mode flag set by Activate. When it is
                // visible the count is added to the existing balance, and when hidden the count
                // replaces it. The count parses here because the button is enabled only after
                // SubmitButtonStatus parsed it.
                if (pbAddStock.Visible)
                    updated = Server.AddToLocationBalance(Gun.UserId, Gun.WarehouseId,
                        _locationId, _stockId, int.Parse(txtCount.Text), comment);
                else
                    updated = Server.SetLocationBalance(Gun.UserId, Gun.WarehouseId, _locationId,
                        _stockId, int.Parse(txtCount.Text), comment);
                Gun.Finished();

                if (updated)
                {
                    // The history entry reads, for example, "5 x AB100 in A01", with the location
                    // upper-cased.
                    string msg = lblLocation.Text.ToUpper();
                    MessageBox.Show(msg + "'s Stock Quantity has been updated!",
                        "Success...", MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    Gun.History.AddEvent(HistoryType.StockCheck, lblDescription.Text,
                        string.Format("{0} x {1} in {2}", txtCount.Text, lblCode.Text, msg));
                }
                else
                {
                    MessageBox.Show("The location could not be updated!",
                        "Error...", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    // Returning here skips ClearControls, so the entered values stay for another
                    // try. Answering No does clear them.
                    return;
                }
            }
            // Clearing the labels fires their TextChanged handlers, which disables Submit until a
            // new location and stock are chosen.
            ClearControls();
            txtCount.Focus();
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            pnlHelp.Hide();
            pbHelp.Show();
        }

        private void pbHelp_Click(object sender, EventArgs e)
        {
            pnlHelp.Show();
            pnlHelp.BringToFront();
            pbHelp.Hide();
        }

        /// <summary>
        /// Swaps the location label for typed entry and back. Clicks are ignored while stock entry
        /// is open, so at most one manual input shows.
        /// </summary>
        private void pbLocation_Click(object sender, EventArgs e)
        {
            if (stockManual.Visible)
                return;

            if (locationManual.Visible)
            {
                lblLocation.Show();
                locationManual.Hide();
            }
            else
            {
                locationManual.SetFocus();
                lblLocation.Hide();
                locationManual.Show();
            }
        }

        /// <summary>
        /// Also handles clicks on pbAddStock, because the designer wires both icons here. Clicks
        /// are ignored while location entry is open.
        /// </summary>
        private void pbStock_Click(object sender, EventArgs e)
        {

            if (locationManual.Visible)
                return;

            if (stockManual.Visible)
            {
                lblDescription.Show();
                lblCode.Show();
                stockManual.Hide();
            }
            else
            {
                lblCode.Hide();
                lblDescription.Hide();
                stockManual.SetFocus();
                stockManual.Show();
            }
        }

        /// <summary>
        /// Also wired to the TextChanged events of lblCode and lblLocation, so every lookup and
        /// every clear re-evaluates the button.
        /// </summary>
        private void txtCount_TextChanged(object sender, System.EventArgs e)
        {
            btnSubmit.Enabled = SubmitButtonStatus();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// "AddStock" selects adding to the balance, and any other value selects setting it. The
        /// scanner is disabled before its callback is replaced and re-enabled afterwards.
        /// </summary>
        public void Activate(string type)
        {
            Gun.Working("Loading locations");
            stockManual.btnClickCallback =
                new ManualInput.BtnClickCallBack(btnStockVali_Click);
            locationManual.btnClickCallback =
                new ManualInput.BtnClickCallBack(btnLocVali_Click);
            btnSubmit.Enabled = false;
            ClearControls();

            if (type == "AddStock")
            {
                pbAddStock.Visible = true;
                pbStock.Visible = false;
                lblHeading.Text = "Add Stock To Location";
            }
            else
            {
                pbAddStock.Visible = false;
                pbStock.Visible = true;
                lblHeading.Text = "Stock in Location";
            }

            Gun.DisableBarcodeScanner();
            Gun.BarcodeScannedCallback = new Gun.BarcodeScannedDelegate(BarcodeScanned);
            Gun.EnableBarcodeScanner();

            Gun.PushBackMenuCallback(new Gun.BackMenuDelegate(Deactivate));
            Gun.GunStatus.Show();
            this.txtCount.Focus();
            this.BringToFront();
            this.Show();
            Gun.Finished();
        }

        /// <summary>
        /// Gun.Scan gives either a LocationDto or a StockDto array, and only the first array entry
        /// is used. A result of neither kind leaves the screen unchanged. Both manual inputs are
        /// closed first, so a scan overrides typing.
        /// </summary>
        private void BarcodeScanned(string s)
        {
            locationManual.ClearControl();
            stockManual.ClearControl();
            locationManual.Hide();
            stockManual.Hide();
            Gun.GunStatus.Barcode = s;

            object o = Gun.Scan(s);
            LocationDto ldto = o as LocationDto;
            if (ldto != null)
            {
                _locationId = ldto.LocationId;
                lblLocation.Text = ldto.Ref;
            }
            StockDto[] sdto = o as StockDto[];
            if (sdto != null)
            {
                lblCode.Text = sdto[0].StockCode;
                _stockId = sdto[0].StockId;
                lblDescription.Text = sdto[0].Description;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Typed location text goes through ProcessInput mode 2, which is a location lookup only.
        /// </summary>
        private void btnLocVali_Click()
        {
            if (locationManual.TextBoxText == "")
            {
                MessageBox.Show("Insert something in to the box!");
                return;
            }
            locationManual.Hide();
            ProcessInput(locationManual.TextBoxText, 2);
        }

        /// <summary>
        /// Typed stock text goes through mode 1, which tries a client-prefixed code first and then
        /// the plain code.
        /// </summary>
        private void btnStockVali_Click()
        {
            if (stockManual.TextBoxText == "")
            {
                MessageBox.Show("Insert something in to the box!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            stockManual.SetFocus();
            stockManual.Hide();
            ProcessInput(stockManual.TextBoxText, 1);
        }

        /// <summary>
        /// An unknown reference returns false and leaves the current location and id as they were.
        /// </summary>
        private bool CheckLocation(string s)
        {
            LocationDto ldto = Gun.GetLocation(s);
            if (ldto == null)
                return false;
            _locationId = ldto.LocationId;
            lblLocation.Text = ldto.Ref;
            return true;
        }

        /// <summary>
        /// When withClient is set, the input must look like "12+AB100", which queries (12,
        /// "AB100"). Otherwise the query is (0, whole text). A missing '+' or a non-numeric prefix
        /// fails.
        /// </summary>
        private bool CheckStockCode(string s, bool withClient)
        {
            if (withClient && s.IndexOf("+") < 0)
                return false;

            // Only the text after the first '+', up to any second one, is queried: "12+AB+1" gives
            // client 12 and code "AB".
            string[] parts = s.Split('+');
            int clientId = 0;
            if (withClient)
            {
                try
                {
                    clientId = int.Parse(parts[0]);
                }
                catch
                {
                    return false;
                }
            }
            StockDto[] stock = (withClient ? Server.GetStockDetails(clientId, parts[1]) : Server.GetStockDetails(0, s));
            if (stock == null)
                return false;
            lblCode.Text = stock[0].StockCode;
            _stockId = stock[0].StockId;
            lblDescription.Text = stock[0].Description;
            return true;
        }

        private void ClearControls()
        {
            lblCode.Text = "";
            lblDescription.Text = "";
            lblLocation.Text = "";
            txtCount.Text = "";
        }

        /// <summary>
        /// Undoes Activate by hiding the screen, disabling the scanner and popping the back-menu
        /// callback pushed there.
        /// </summary>
        private void Deactivate()
        {
            this.Hide();
            this.SendToBack();
            Gun.DisableBarcodeScanner();
            Gun.PopBackMenuCallback();
        }
        /// <summary>
        /// The labels are shown again because the manual-entry toggles hid them. Each lookup that
        /// succeeds returns at once, so the warning appears only when every lookup for the mode
        /// fails.
        /// </summary>
        private void ProcessInput(string s, int mode)
        {
            lblLocation.Show();
            lblDescription.Show();
            lblCode.Show();
            switch (mode)
            {
                //case 0 = code - location - stock
                case 0:
                    if (CheckStockCode(s, true))
                        return;
                    if (CheckLocation(s))
                        return;
                    if (CheckStockCode(s, false))
                        return;
                    break;
                case 1:
                    if (CheckStockCode(s, true))
                        return;
                    if (CheckStockCode(s, false))
                        return;
                    break;
                case 2:
                    if (CheckLocation(s))
                        return;
                    break;
            }
            MessageBox.Show("Not a valid stockcode or location!", "Warning", MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            txtCount.Focus();
        }

        /// <summary>
        /// A count of "12" or "-3" enables Submit, while "" or "1.5" disables it. The parsed value
        /// serves only as a test and is discarded.
        /// </summary>
        private bool SubmitButtonStatus()
        {
            if (lblLocation.Text == "")
                return false;
            if (lblCode.Text == "")
                return false;
            try
            {
                int i = int.Parse(txtCount.Text);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Form Defualt Functions

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the layout, pnlHelp covers pnlData at the same position and size. pbHelp and pbClose
        /// share one corner, and the help click handlers show one at a time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationBalance));
            this.pnlData = new System.Windows.Forms.Panel();
            this.pbAddStock = new System.Windows.Forms.PictureBox();
            this.stockManual = new Gunslinger.Controls.ManualInput();
            this.locationManual = new Gunslinger.Controls.ManualInput();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.pbStock = new System.Windows.Forms.PictureBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.pbLocation = new System.Windows.Forms.PictureBox();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.pbText2 = new System.Windows.Forms.PictureBox();
            this.pbText1 = new System.Windows.Forms.PictureBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.pnlData.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.txtComments);
            this.pnlData.Controls.Add(this.label1);
            this.pnlData.Controls.Add(this.pbAddStock);
            this.pnlData.Controls.Add(this.stockManual);
            this.pnlData.Controls.Add(this.locationManual);
            this.pnlData.Controls.Add(this.btnSubmit);
            this.pnlData.Controls.Add(this.txtCount);
            this.pnlData.Controls.Add(this.lblDescription);
            this.pnlData.Controls.Add(this.lblCode);
            this.pnlData.Controls.Add(this.pbStock);
            this.pnlData.Controls.Add(this.lblLocation);
            this.pnlData.Controls.Add(this.pbLocation);
            this.pnlData.Location = new System.Drawing.Point(0, 28);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(240, 188);
            // 
            // pbAddStock
            // 
            this.pbAddStock.Image = ((System.Drawing.Image)(resources.GetObject("pbAddStock.Image")));
            this.pbAddStock.Location = new System.Drawing.Point(2, 36);
            this.pbAddStock.Name = "pbAddStock";
            this.pbAddStock.Size = new System.Drawing.Size(32, 32);
            this.pbAddStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAddStock.Visible = false;
            this.pbAddStock.Click += new System.EventHandler(this.pbStock_Click);
            // 
            // stockManual
            // 
            this.stockManual.Location = new System.Drawing.Point(32, 32);
            this.stockManual.Name = "stockManual";
            this.stockManual.Size = new System.Drawing.Size(208, 32);
            this.stockManual.TabIndex = 33;
            this.stockManual.Visible = false;
            // 
            // locationManual
            // 
            this.locationManual.Location = new System.Drawing.Point(32, 0);
            this.locationManual.Name = "locationManual";
            this.locationManual.Size = new System.Drawing.Size(208, 32);
            this.locationManual.TabIndex = 0;
            this.locationManual.Visible = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.btnSubmit.Location = new System.Drawing.Point(122, 140);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(116, 32);
            this.btnSubmit.TabIndex = 6;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtCount
            // 
            this.txtCount.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtCount.Location = new System.Drawing.Point(2, 140);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(116, 32);
            this.txtCount.TabIndex = 5;
            this.txtCount.Text = "1234";
            this.txtCount.TextChanged += new System.EventHandler(this.txtCount_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(36, 56);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(180, 28);
            this.lblDescription.Text = "Stock description";
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCode.Location = new System.Drawing.Point(36, 36);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(152, 20);
            this.lblCode.Text = "Code";
            this.lblCode.TextChanged += new System.EventHandler(this.txtCount_TextChanged);
            // 
            // pbStock
            // 
            this.pbStock.Image = ((System.Drawing.Image)(resources.GetObject("pbStock.Image")));
            this.pbStock.Location = new System.Drawing.Point(2, 36);
            this.pbStock.Name = "pbStock";
            this.pbStock.Size = new System.Drawing.Size(32, 32);
            this.pbStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbStock.Click += new System.EventHandler(this.pbStock_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblLocation.Location = new System.Drawing.Point(36, 2);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(152, 20);
            this.lblLocation.Text = "123456789";
            this.lblLocation.TextChanged += new System.EventHandler(this.txtCount_TextChanged);
            // 
            // pbLocation
            // 
            this.pbLocation.Image = ((System.Drawing.Image)(resources.GetObject("pbLocation.Image")));
            this.pbLocation.Location = new System.Drawing.Point(2, 2);
            this.pbLocation.Name = "pbLocation";
            this.pbLocation.Size = new System.Drawing.Size(32, 32);
            this.pbLocation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLocation.Click += new System.EventHandler(this.pbLocation_Click);
            // 
            // pbHeader
            // 
            this.pbHeader.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader.Image")));
            this.pbHeader.Location = new System.Drawing.Point(2, 2);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(24, 24);
            this.pbHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(28, 4);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(180, 20);
            this.lblHeading.Text = "Stock in Location";
            // 
            // pbClose
            // 
            this.pbClose.Image = ((System.Drawing.Image)(resources.GetObject("pbClose.Image")));
            this.pbClose.Location = new System.Drawing.Point(214, 2);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(24, 24);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // pbHelp
            // 
            this.pbHelp.Image = ((System.Drawing.Image)(resources.GetObject("pbHelp.Image")));
            this.pbHelp.Location = new System.Drawing.Point(214, 2);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(24, 24);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelp.Click += new System.EventHandler(this.pbHelp_Click);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.pbText2);
            this.pnlHelp.Controls.Add(this.pbText1);
            this.pnlHelp.Controls.Add(this.lblHelp);
            this.pnlHelp.Location = new System.Drawing.Point(0, 28);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(240, 188);
            this.pnlHelp.Visible = false;
            // 
            // pbText2
            // 
            this.pbText2.Image = ((System.Drawing.Image)(resources.GetObject("pbText2.Image")));
            this.pbText2.Location = new System.Drawing.Point(25, 78);
            this.pbText2.Name = "pbText2";
            this.pbText2.Size = new System.Drawing.Size(24, 24);
            this.pbText2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbText1
            // 
            this.pbText1.Image = ((System.Drawing.Image)(resources.GetObject("pbText1.Image")));
            this.pbText1.Location = new System.Drawing.Point(70, 78);
            this.pbText1.Name = "pbText1";
            this.pbText1.Size = new System.Drawing.Size(24, 24);
            this.pbText1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblHelp
            // 
            this.lblHelp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblHelp.Location = new System.Drawing.Point(4, 4);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(232, 190);
            this.lblHelp.Text = resources.GetString("lblHelp.Text");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.Text = "Comments:";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(4, 88);
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(232, 47);
            this.txtComments.TabIndex = 40;
            // 
            // LocationBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.pbHeader);
            this.Controls.Add(this.pnlData);
            this.Controls.Add(this.pnlHelp);
            this.Name = "LocationBalance";
            this.Size = new System.Drawing.Size(240, 216);
            this.pnlData.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
