/*
 * Runs the handheld client's start-up and login screen. On construction it asks the server for a
 * newer build and may download and launch an installer. It then hands its progress, scanner and
 * menu callbacks to the shared Gun state and builds the work screens that later take over the
 * form. A numeric user ID and PIN are checked with Server.MobileLogin, the user's warehouses are
 * bound to the combo box, and picking one loads locations and opens the function list. Working and
 * Finished show and hide the progress panel around each blocking server call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Gunslinger.Controls;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger
{
    /// <summary>
    /// Encapsulates the entire functionality of the user interface.
    /// </summary>
    public class Holster : Form
    {
        /// <summary>
        /// Scanner taken from Hardware in the constructor; it stays null when no scanner is found
        /// or the lookup throws. It is shared through Gun and disposed on exit.
        /// </summary>
        private readonly IScanner _barcode;

        /// <summary>
        /// Indexed by Attempt's n, so only 0 to 4 are valid; a larger n throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] Ordinals = new[]
                                                         {
                                                             "First", "Second", "Third", "Fourth", "Fifth"
                                                         };

        #region Controls...

        private IContainer components;
        private System.Windows.Forms.MainMenu mainMenu;
        private Gunslinger.Controls.GunStatus gunStatus;
        private System.Windows.Forms.Timer timerProcess;
        private System.Windows.Forms.MenuItem menuBack;
        private System.Windows.Forms.MenuItem menuMenu;
        private System.Windows.Forms.MenuItem menuAbout;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.Label lblPIN;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.ComboBox cbWarehouse;
        private System.Windows.Forms.Label lblWH;
        private System.Windows.Forms.Panel pnlWorking;
        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.Label lblWorking;
        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.PictureBox pbWarehouse;
        private System.Windows.Forms.PictureBox pbUser;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.PictureBox pbSignal;
        private Gunslinger.Controls.Cameleon camUser;
        private System.Windows.Forms.PictureBox pbBomb;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several controls start hidden or disabled (progress panel, W/H label, user and bomb
        /// icons, Back menu, warehouse combo) until login or a callback reveals them. KeyPreview
        /// lets Holster_KeyDown see keys before the focused child, and the bomb icon reuses the
        /// Exit handler.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Holster));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuBack = new System.Windows.Forms.MenuItem();
            this.menuMenu = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.timerProcess = new System.Windows.Forms.Timer();
            this.lblPIN = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.cbWarehouse = new System.Windows.Forms.ComboBox();
            this.lblWH = new System.Windows.Forms.Label();
            this.pnlWorking = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.lblSignal = new System.Windows.Forms.Label();
            this.pbSignal = new System.Windows.Forms.PictureBox();
            this.lblWorking = new System.Windows.Forms.Label();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.pbWarehouse = new System.Windows.Forms.PictureBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.camUser = new Gunslinger.Controls.Cameleon();
            this.gunStatus = new Gunslinger.Controls.GunStatus();
            this.pbBomb = new System.Windows.Forms.PictureBox();
            this.pnlWorking.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.pnlHeading.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuBack);
            this.mainMenu.MenuItems.Add(this.menuMenu);
            // 
            // menuBack
            // 
            this.menuBack.Enabled = false;
            this.menuBack.Text = "Back";
            this.menuBack.Click += new System.EventHandler(this.menuBack_Click);
            // 
            // menuMenu
            // 
            this.menuMenu.MenuItems.Add(this.menuAbout);
            this.menuMenu.MenuItems.Add(this.menuExit);
            this.menuMenu.Text = "Menu";
            // 
            // menuAbout
            // 
            this.menuAbout.Text = "About";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // menuExit
            // 
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // timerProcess
            // 
            this.timerProcess.Enabled = true;
            this.timerProcess.Interval = 20000;
            this.timerProcess.Tick += new System.EventHandler(this.timerProcess_Tick);
            // 
            // lblPIN
            // 
            this.lblPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPIN.Location = new System.Drawing.Point(5, 72);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new System.Drawing.Size(60, 15);
            this.lblPIN.Text = "PIN";
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblUser.Location = new System.Drawing.Point(5, 33);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(55, 15);
            this.lblUser.Text = "User ID";
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtUser.Location = new System.Drawing.Point(60, 30);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(110, 32);
            this.txtUser.TabIndex = 3;
            // 
            // txtPIN
            // 
            this.txtPIN.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtPIN.Location = new System.Drawing.Point(60, 70);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.Size = new System.Drawing.Size(110, 32);
            this.txtPIN.TabIndex = 4;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(180, 30);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(51, 72);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cbWarehouse
            // 
            this.cbWarehouse.Enabled = false;
            this.cbWarehouse.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cbWarehouse.Location = new System.Drawing.Point(9, 112);
            this.cbWarehouse.Name = "cbWarehouse";
            this.cbWarehouse.Size = new System.Drawing.Size(222, 33);
            this.cbWarehouse.TabIndex = 6;
            this.cbWarehouse.SelectedIndexChanged += new System.EventHandler(this.cbWarehouse_SelectedIndexChanged);
            // 
            // lblWH
            // 
            this.lblWH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblWH.ForeColor = System.Drawing.Color.Silver;
            this.lblWH.Location = new System.Drawing.Point(5, 112);
            this.lblWH.Name = "lblWH";
            this.lblWH.Size = new System.Drawing.Size(60, 15);
            this.lblWH.Text = "W/H";
            this.lblWH.Visible = false;
            // 
            // pnlWorking
            // 
            this.pnlWorking.BackColor = System.Drawing.SystemColors.Highlight;
            this.pnlWorking.Controls.Add(this.pnlBorder);
            this.pnlWorking.Location = new System.Drawing.Point(20, 110);
            this.pnlWorking.Name = "pnlWorking";
            this.pnlWorking.Size = new System.Drawing.Size(200, 100);
            this.pnlWorking.Visible = false;
            // 
            // pnlBorder
            // 
            this.pnlBorder.Controls.Add(this.lblSignal);
            this.pnlBorder.Controls.Add(this.pbSignal);
            this.pnlBorder.Controls.Add(this.lblWorking);
            this.pnlBorder.Location = new System.Drawing.Point(2, 2);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(196, 96);
            // 
            // lblSignal
            // 
            this.lblSignal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblSignal.Location = new System.Drawing.Point(28, 68);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.Size = new System.Drawing.Size(161, 26);
            this.lblSignal.Text = "Try moving to a better location to improve signal.";
            // 
            // pbSignal
            // 
            this.pbSignal.Image = ((System.Drawing.Image)(resources.GetObject("pbSignal.Image")));
            this.pbSignal.Location = new System.Drawing.Point(2, 70);
            this.pbSignal.Name = "pbSignal";
            this.pbSignal.Size = new System.Drawing.Size(24, 24);
            // 
            // lblWorking
            // 
            this.lblWorking.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblWorking.ForeColor = System.Drawing.Color.Red;
            this.lblWorking.Location = new System.Drawing.Point(0, 46);
            this.lblWorking.Name = "lblWorking";
            this.lblWorking.Size = new System.Drawing.Size(196, 20);
            this.lblWorking.Text = "Working...";
            this.lblWorking.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = System.Drawing.Color.DimGray;
            this.pnlHeading.Controls.Add(this.pbBomb);
            this.pnlHeading.Controls.Add(this.pbUser);
            this.pnlHeading.Controls.Add(this.pbWarehouse);
            this.pnlHeading.Controls.Add(this.lblHeading);
            this.pnlHeading.Location = new System.Drawing.Point(0, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(240, 20);
            // 
            // pbUser
            // 
            this.pbUser.Image = ((System.Drawing.Image)(resources.GetObject("pbUser.Image")));
            this.pbUser.Location = new System.Drawing.Point(2, 2);
            this.pbUser.Name = "pbUser";
            this.pbUser.Size = new System.Drawing.Size(16, 16);
            this.pbUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUser.Visible = false;
            // 
            // pbWarehouse
            // 
            this.pbWarehouse.Image = ((System.Drawing.Image)(resources.GetObject("pbWarehouse.Image")));
            this.pbWarehouse.Location = new System.Drawing.Point(2, 2);
            this.pbWarehouse.Name = "pbWarehouse";
            this.pbWarehouse.Size = new System.Drawing.Size(16, 16);
            this.pbWarehouse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeading.ForeColor = System.Drawing.Color.White;
            this.lblHeading.Location = new System.Drawing.Point(20, 2);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(200, 18);
            this.lblHeading.Text = "User Login";
            // 
            // camUser
            // 
            this.camUser.LargeImage = ((System.Drawing.Image)(resources.GetObject("camUser.LargeImage")));
            this.camUser.Location = new System.Drawing.Point(2, 2);
            this.camUser.Name = "camUser";
            this.camUser.Size = new System.Drawing.Size(16, 16);
            this.camUser.SmallImage = ((System.Drawing.Image)(resources.GetObject("camUser.SmallImage")));
            this.camUser.TabIndex = 9;
            // 
            // gunStatus
            // 
            this.gunStatus.BackColor = System.Drawing.Color.DarkGray;
            this.gunStatus.Location = new System.Drawing.Point(0, 240);
            this.gunStatus.Name = "gunStatus";
            this.gunStatus.Size = new System.Drawing.Size(240, 28);
            this.gunStatus.TabIndex = 0;
            // 
            // pbBomb
            // 
            this.pbBomb.Image = ((System.Drawing.Image)(resources.GetObject("pbBomb.Image")));
            this.pbBomb.Location = new System.Drawing.Point(222, 2);
            this.pbBomb.Name = "pbBomb";
            this.pbBomb.Size = new System.Drawing.Size(16, 16);
            this.pbBomb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBomb.Visible = false;
            this.pbBomb.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // Holster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.camUser);
            this.Controls.Add(this.pnlHeading);
            this.Controls.Add(this.pnlWorking);
            this.Controls.Add(this.lblWH);
            this.Controls.Add(this.cbWarehouse);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPIN);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblPIN);
            this.Controls.Add(this.gunStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "Holster";
            this.Text = "Gunslinger";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Holster_KeyDown);
            this.pnlWorking.ResumeLayout(false);
            this.pnlBorder.ResumeLayout(false);
            this.pnlHeading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor and Control Handlers...

        /// <summary>
        /// CheckForUpdates runs first because it may replace the running program before any shared
        /// state is wired.
        /// </summary>
        public Holster()
        {
            InitializeComponent();
            var rc = CheckForUpdates();

            // Code 2 means the installer was started and this form already disposed itself, so
            // nothing else may be set up.
            if (rc == 2)
                return;

            if (rc == 1)
            {
                MessageBox.Show("The new version could not be downloaded. Another attempt will be made next time Gunslinger starts.", "Don't Worry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Hides the progress panel that a failed download leaves showing, since that path
                // in CheckForUpdates returns without calling Finished.
                Finished();
            }

            // These assignments let the other screens drive this form's progress panel, scanner
            // and menus through Gun.
            Gun.GunStatus = gunStatus;
            Gun.MainMenu = menuMenu;
            Gun.BackMenu = menuBack;
            Gun.EnableScannerCallback = EnableScannerCallback;
            Gun.DisableScannerCallback = DisableScannerCallback;
            Gun.FinishedCallback = Finished;
            Gun.WorkingCallback = Working;
            Gun.AttemptCallback = Attempt;
            // Defaults to false so that both a null scanner and a thrown exception leave scanning
            // marked unavailable.
            Gun.ScannerIsAvailable = false;

            try
            {
                _barcode = Hardware.GetBarcodeScanner();
                Gun.BarcodeReference = _barcode;
                Gun.ScannerIsAvailable = (_barcode != null);
            }
            catch
            {
                Gun.ScannerIsAvailable = false;
            }

            // Runs after Gun is wired, because the screens it creates are stored on Gun.
            InitialiseControls();
            txtUser.Focus();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            int userId;
            WarehouseDto[] warehouses;

            if (txtUser.Text == "" || txtPIN.Text == "")
            {
                MessageBox.Show("You must insert a username and password", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                // int.Parse throws on text such as "12a" or a value beyond Int32 range; both are
                // caught and reported the same way.
                userId = int.Parse(txtUser.Text);
            }
            catch
            {
                MessageBox.Show("Your user ID must be a number", "Info", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Version appVersion;
            Working("Checking details");
            // The result is a nullable bool. A null result matches neither branch below, so the
            // form stays as it was and no message is shown.
            bool? rc = Server.MobileLogin(userId, txtPIN.Text);
            Finished();

            if (rc == true)
            {
                //If we want to take logs from the device we can use the below.
                Logging.Username = String.Format("{0}", txtUser.Text);
                appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                // Minor is padded to two digits, so version 3.7 is logged as "3.07".
                Logging.Version = String.Format("{0}.{1:D2}", appVersion.Major, appVersion.Minor);
                // This parse cannot fail because the same text was already parsed successfully
                // above.
                Gun.UserId = int.Parse(txtUser.Text);
                lblUser.ForeColor = Color.Silver;
                lblPIN.ForeColor = Color.Silver;
                txtUser.Enabled = false;
                txtPIN.Enabled = false;
                btnLogin.Enabled = false;
                btnLogin.BackColor = Color.Silver;
                Working("Loading warehouses");
                Gun.ScanningIsEnforced = Server.GetEnforceScanningFlag(Gun.UserId);
                warehouses = Server.GetWarehousesForUser(userId);
                Finished();

                if (warehouses != null)
                {
                    // The handler is detached while the list is bound and the selection cleared to
                    // -1, so that binding does not trigger a location load with nothing chosen.
                    cbWarehouse.SelectedIndexChanged -= cbWarehouse_SelectedIndexChanged;
                    cbWarehouse.ValueMember = "WarehouseId";
                    cbWarehouse.DisplayMember = "Name";
                    cbWarehouse.DataSource = warehouses;
                    cbWarehouse.SelectedIndex = -1;
                    cbWarehouse.Enabled = true;
                    cbWarehouse.SelectedIndexChanged += cbWarehouse_SelectedIndexChanged;
                    lblWH.ForeColor = Color.Black;
                    lblHeading.Text = "Select a Warehouse...";
                }

                camUser.Hide();
            }
            else if (rc == false)
            {
                MessageBox.Show("Invalid Login!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            string warehouse;
            Working("Loading Locations");
            // SelectedValue holds WarehouseId because of the ValueMember set at login; it is
            // converted to text and then parsed back to an int.
            warehouse = Gun.LoadLocations(Int32.Parse(cbWarehouse.SelectedValue.ToString()));
            // An empty name means the locations did not load. The selection is reset to the first
            // entry with the handler detached, so the reset does not start another load.
            if (warehouse == "")
            {
                cbWarehouse.SelectedIndexChanged -= cbWarehouse_SelectedIndexChanged;
                cbWarehouse.SelectedIndex = 0;
                cbWarehouse.SelectedIndexChanged += cbWarehouse_SelectedIndexChanged;
            }
            else
            {
                lblHeading.Text = warehouse;
                cbWarehouse.Enabled = false;
                // Pushing BackFromFunctionList makes the Back menu return here from the function
                // list.
                Gun.FunctionList.Activate();
                Gun.PushBackMenuCallback(BackFromFunctionList);
            }

            // Runs in both branches so the progress panel opened above is always closed.
            Finished();

        }

        /// <summary>
        /// Undoes what a successful warehouse selection did: pops its own back callback, hides the
        /// function list and lets another warehouse be chosen.
        /// </summary>
        private void BackFromFunctionList()
        {
            Gun.PopBackMenuCallback();
            Gun.FunctionList.Deactivate();
            cbWarehouse.Enabled = true;
        }

        private void Holster_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F7: /* a */
                    break;
                case Keys.F8: /* s */
                    break;
                case Keys.F9: /* scan */
                    break;
                case Keys.Up:
                    break;
                case Keys.Enter: /* return */
                    break;
            }
        }


        private void menuAbout_Click(object sender, EventArgs e)
        {
            string version;
            var appVersion = Assembly.GetExecutingAssembly().GetName().Version;

            // For example, version 3.7 with revision 12 is shown as "3.07.12".
            version = String.Format("{0}.{1:D2}.{2}", appVersion.Major, appVersion.Minor, appVersion.Revision);

            MessageBox.Show(version, "Version...", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Calls whatever callback is currently at the top of Gun's back stack; it is null when no
        /// screen has pushed one.
        /// </summary>
        private void menuBack_Click(object sender, EventArgs e)
        {
            // This refers to backtracking through windows
            if (Gun.BackMenuCallBack != null)
                Gun.BackMenuCallBack();
        }

        /// <summary>
        /// Scanning is stopped through Gun and the cache cleared before the scanner object is
        /// disposed, and disposing the form comes last.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            Gun.DisableBarcodeScanner();
            CacheManager.Clear();
            if (_barcode != null)
            {
                _barcode.Dispose();
            }
            Dispose();
        }

        private void timerProcess_Tick(object sender, EventArgs e)
        {
            // Turning the timer off and on again restarts its 20-second count. The handler does no
            // other work.
            timerProcess.Enabled = false;
            timerProcess.Enabled = true;
        }

        #endregion

        /// <summary>
        /// n counts from zero, so 0 shows "First attempt failed...".
        /// </summary>
        private void Attempt(int n)
        {
            lblWorking.Text = String.Format("{0} attempt failed...", Ordinals[n]);
            // With the 200-pixel panel width this gives a height of 100. The border becomes 100 -
            // 2*2 = 96 high, which reveals the signal hint placed at y 68 to 94 that Working's
            // shorter size clips.
            pnlWorking.Height = pnlWorking.Width / 2;
            pnlBorder.Height = pnlWorking.Height - pnlBorder.Top * 2;
            Update();
        }

        /// <summary>
        /// Check for new version on server.
        /// </summary>
        /// <returns>0 - no new version, carry on, 1 - new version but could not be dowmloaded, carry on, 2 - exit</returns>
        private int CheckForUpdates()
        {
            var appVersion = Assembly.GetExecutingAssembly().GetName().Version;

            // Encodes the version as Major*100+Minor (3.7 becomes 307) so it can be compared with
            // the server's integer version.
            var appValue = appVersion.Major * 100 + appVersion.Minor;
            var version = Server.GetVersionInfo("Gunslinger");

            // A missing reply or a server version of 0 both mean carry on without updating.
            if (version == null)
                return 0;

            if (version.Version == 0)
                return 0;

            if (appValue >= version.Version)
                return 0;

            if (MessageBox.Show("A new version of Gunslinger is available - would you like to update now?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                return 0;

            Working("Downloading latest version");

            try
            {
                // Any existing copy of the package is removed first. If the delete throws, the
                // panel is hidden and code 1 is returned.
                if (File.Exists(@"Program Files\Gunslinger\Gunslinger.cab"))
                {
                    File.Delete(@"Program Files\Gunslinger\Gunslinger.cab");
                }
            }
            catch
            {
                Finished();
                return 1;
            }

            // On a failed download this returns 1 with the progress panel still showing; the
            // constructor hides it.
            if (!Busker.DownloadFile(version.Url, @"Program Files\Gunslinger\Gunslinger.cab", 1, null))
            {
                return 1;
            }

            try
            {
                // Launches the downloaded package, then disposes this form and returns 2 so the
                // constructor stops. If the launch throws, the code falls through to return 1.
                var newProcess = new ProcessStartInfo { FileName = @"Program Files\Gunslinger\Gunslinger.cab" };
                var installer = new Process { StartInfo = newProcess };
                installer.Start();
                Dispose();
                return 2;
            }
            catch
            {
                Finished();
            }

            return 1;
        }

        /// <summary>
        /// Disables barcode scanner.
        /// </summary>
        private void DisableScannerCallback()
        {
            // Does nothing when no scanner was found, so screens can call it whether or not
            // hardware exists.
            if (_barcode != null)
            {
                _barcode.Disable();
            }
        }

        private void EnableScannerCallback()
        {
            if (_barcode != null)
            {
                _barcode.Enable();
            }
        }

        /// <summary>
        /// Instructions for what happens when working is complete.
        /// </summary>
        private void Finished()
        {
            // Update forces an immediate repaint, because these calls run on the UI thread between
            // blocking server requests and would otherwise not be drawn until those finish.
            pnlWorking.Hide();
            Cursor.Current = Cursors.Default;
            Update();
        }

        private void InitialiseControls()
        {
            // Each screen is placed just below the 20-pixel heading bar. RackList is pushed
            // further down by TaskList.DisplayOffset, and History is given no Top.
            Gun.FunctionList = new FunctionList { Top = pnlHeading.Height };
            Gun.ActivityList = new ActivityList { Top = pnlHeading.Height };
            Gun.ActivityDetail = new ActivityDetail { Top = pnlHeading.Height };
            Gun.TaskList = new PickList { Top = pnlHeading.Height };
            Gun.RackList = new RackList { Top = pnlHeading.Height + Gun.TaskList.DisplayOffset };
            Gun.LocationBalance = new LocationBalance { Top = pnlHeading.Height };
            Gun.StockMovement = new StockMovement { Top = pnlHeading.Height };
            Gun.EngineerCollect = new EngineerCollect { Top = pnlHeading.Height };
            Gun.StockFind = new StockFind { Top = pnlHeading.Height };
            Gun.ReturnCount = new ReturnCount { Top = pnlHeading.Height };
            Gun.Consignments = new ConsignmentList { Top = pnlHeading.Height };
            Gun.Configuration = new ConfigureConsignment { Top = pnlHeading.Height };
            Gun.History = new HistoryList();

            // Every screen is hidden before being added, so only the login controls are visible at
            // first.
            Gun.ActivityDetail.Hide();
            Gun.ActivityList.Hide();
            Gun.TaskList.Hide();
            Gun.RackList.Hide();
            Gun.StockFind.Hide();
            Gun.LocationBalance.Hide();
            Gun.FunctionList.Hide();
            Gun.StockMovement.Hide();
            Gun.EngineerCollect.Hide();
            Gun.History.Hide();
            Gun.ReturnCount.Hide();
            Gun.Consignments.Hide();
            Gun.Configuration.Hide();

            Controls.Add(Gun.ActivityDetail);
            Controls.Add(Gun.ReturnCount);
            Controls.Add(Gun.StockFind);
            Controls.Add(Gun.FunctionList);
            Controls.Add(Gun.ActivityList);
            Controls.Add(Gun.LocationBalance);
            Controls.Add(Gun.TaskList);
            Controls.Add(Gun.RackList);
            Controls.Add(Gun.StockMovement);
            Controls.Add(Gun.EngineerCollect);
            Controls.Add(Gun.Consignments);
            Controls.Add(Gun.Configuration);
            Controls.Add(Gun.History);
        }

        /// <summary>
        /// Display a message to the user.
        /// </summary>
        /// <param name="message">The message to displayed.</param>
        private void Working(string message)
        {
            // Say loading to user 
            lblWorking.Text = message + "...";
            pnlWorking.Show();
            // Brought to front so the panel is drawn above whichever screen control is showing.
            pnlWorking.BringToFront();
            // lblWorking ends at 46 + 20 = 66, so the border is 66 high and the panel 66 + 2*2 =
            // 70. This clips the signal hint at y 68 until Attempt enlarges the panel.
            pnlBorder.Height = lblWorking.Bottom;
            pnlWorking.Height = pnlBorder.Height + pnlBorder.Top * 2;
            Cursor.Current = Cursors.WaitCursor;
            Update();
        }
    }
}
