namespace Gunslinger.Controls
{
    partial class GunStatus
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GunStatus));
            this.lblBarcode = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.pbStatus = new System.Windows.Forms.PictureBox();
            this.timerReset = new System.Windows.Forms.Timer();
            this.pbMode = new System.Windows.Forms.PictureBox();
            this.pnlLink = new System.Windows.Forms.Panel();
            this.pbLink = new System.Windows.Forms.PictureBox();
            this.cbEmulate = new System.Windows.Forms.ComboBox();
            this.pbPing = new System.Windows.Forms.PictureBox();
            this.pbPong = new System.Windows.Forms.PictureBox();
            this.pnlSignal = new System.Windows.Forms.Panel();
            this.pbSignal = new System.Windows.Forms.PictureBox();
            this.camHistory = new Gunslinger.Controls.Cameleon();
            this.pnlStatus.SuspendLayout();
            this.pnlLink.SuspendLayout();
            this.pnlSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBarcode
            // 
            this.lblBarcode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblBarcode.Location = new System.Drawing.Point(106, 10);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(100, 12);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.pbStatus);
            this.pnlStatus.Location = new System.Drawing.Point(70, 2);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(32, 24);
            // 
            // pbStatus
            // 
            this.pbStatus.Image = ((System.Drawing.Image)(resources.GetObject("pbStatus.Image")));
            this.pbStatus.Location = new System.Drawing.Point(0, 0);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(32, 96);
            this.pbStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // timerReset
            // 
            this.timerReset.Interval = 2500;
            this.timerReset.Tick += new System.EventHandler(this.timerReset_Tick);
            // 
            // pbMode
            // 
            this.pbMode.Image = ((System.Drawing.Image)(resources.GetObject("pbMode.Image")));
            this.pbMode.Location = new System.Drawing.Point(0, 2);
            this.pbMode.Name = "pbMode";
            this.pbMode.Size = new System.Drawing.Size(24, 24);
            this.pbMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pnlLink
            // 
            this.pnlLink.Controls.Add(this.pbLink);
            this.pnlLink.Location = new System.Drawing.Point(26, 1);
            this.pnlLink.Name = "pnlLink";
            this.pnlLink.Size = new System.Drawing.Size(20, 26);
            // 
            // pbLink
            // 
            this.pbLink.Image = ((System.Drawing.Image)(resources.GetObject("pbLink.Image")));
            this.pbLink.Location = new System.Drawing.Point(0, 0);
            this.pbLink.Name = "pbLink";
            this.pbLink.Size = new System.Drawing.Size(120, 26);
            this.pbLink.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // cbEmulate
            // 
            this.cbEmulate.Location = new System.Drawing.Point(106, 3);
            this.cbEmulate.Name = "cbEmulate";
            this.cbEmulate.Size = new System.Drawing.Size(100, 22);
            this.cbEmulate.TabIndex = 4;
            this.cbEmulate.Visible = false;
            this.cbEmulate.SelectedIndexChanged += new System.EventHandler(this.cbEmulate_SelectedIndexChanged);
            // 
            // pbPing
            // 
            this.pbPing.Image = ((System.Drawing.Image)(resources.GetObject("pbPing.Image")));
            this.pbPing.Location = new System.Drawing.Point(214, 4);
            this.pbPing.Name = "pbPing";
            this.pbPing.Size = new System.Drawing.Size(24, 24);
            this.pbPing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPing.Visible = false;
            // 
            // pbPong
            // 
            this.pbPong.Image = ((System.Drawing.Image)(resources.GetObject("pbPong.Image")));
            this.pbPong.Location = new System.Drawing.Point(214, 2);
            this.pbPong.Name = "pbPong";
            this.pbPong.Size = new System.Drawing.Size(24, 24);
            this.pbPong.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPong.Visible = false;
            // 
            // pnlSignal
            // 
            this.pnlSignal.BackColor = System.Drawing.Color.Black;
            this.pnlSignal.Controls.Add(this.pbSignal);
            this.pnlSignal.Location = new System.Drawing.Point(48, 1);
            this.pnlSignal.Name = "pnlSignal";
            this.pnlSignal.Size = new System.Drawing.Size(20, 26);
            // 
            // pbSignal
            // 
            this.pbSignal.Image = ((System.Drawing.Image)(resources.GetObject("pbSignal.Image")));
            this.pbSignal.Location = new System.Drawing.Point(0, 0);
            this.pbSignal.Name = "pbSignal";
            this.pbSignal.Size = new System.Drawing.Size(120, 26);
            this.pbSignal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // camHistory
            // 
            this.camHistory.LargeImage = ((System.Drawing.Image)(resources.GetObject("camHistory.LargeImage")));
            this.camHistory.Location = new System.Drawing.Point(214, 2);
            this.camHistory.Name = "camHistory";
            this.camHistory.Size = new System.Drawing.Size(24, 24);
            this.camHistory.SmallImage = ((System.Drawing.Image)(resources.GetObject("camHistory.SmallImage")));
            this.camHistory.TabIndex = 9;
            this.camHistory.Click += new System.EventHandler(this.camHistory_Click);
            // 
            // GunStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.camHistory);
            this.Controls.Add(this.pnlSignal);
            this.Controls.Add(this.pbPong);
            this.Controls.Add(this.pbPing);
            this.Controls.Add(this.cbEmulate);
            this.Controls.Add(this.pnlLink);
            this.Controls.Add(this.pbMode);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.lblBarcode);
            this.Name = "GunStatus";
            this.Size = new System.Drawing.Size(240, 28);
            this.pnlStatus.ResumeLayout(false);
            this.pnlLink.ResumeLayout(false);
            this.pnlSignal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.PictureBox pbStatus;
        private System.Windows.Forms.Timer timerReset;
        private System.Windows.Forms.PictureBox pbMode;
        private System.Windows.Forms.Panel pnlLink;
        private System.Windows.Forms.PictureBox pbLink;
        private System.Windows.Forms.ComboBox cbEmulate;
        private System.Windows.Forms.PictureBox pbPing;
        private System.Windows.Forms.PictureBox pbPong;
        private System.Windows.Forms.Panel pnlSignal;
        private System.Windows.Forms.PictureBox pbSignal;
        private Cameleon camHistory;
    }
}
