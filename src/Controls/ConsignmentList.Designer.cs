namespace Gunslinger.Controls
{
  partial class ConsignmentList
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsignmentList));
        this.cboCouriers = new System.Windows.Forms.ComboBox();
        this.pnlCourier = new System.Windows.Forms.Panel();
        this.lblCourier = new System.Windows.Forms.Label();
        this.pnlProcess = new System.Windows.Forms.Panel();
        this.pnlList = new System.Windows.Forms.Panel();
        this.pnlStatus = new System.Windows.Forms.Panel();
        this.lblNoData = new System.Windows.Forms.Label();
        this.pbNext = new System.Windows.Forms.PictureBox();
        this.pbPrev = new System.Windows.Forms.PictureBox();
        this.lblPage = new System.Windows.Forms.Label();
        this.pnlHeader = new System.Windows.Forms.Panel();
        this.pbConfig = new System.Windows.Forms.PictureBox();
        this.pbDispatch = new System.Windows.Forms.PictureBox();
        this.pbPick = new System.Windows.Forms.PictureBox();
        this.lblHeading = new System.Windows.Forms.Label();
        this.pbPack = new System.Windows.Forms.PictureBox();
        this.pnlCourier.SuspendLayout();
        this.pnlProcess.SuspendLayout();
        this.pnlStatus.SuspendLayout();
        this.pnlHeader.SuspendLayout();
        this.SuspendLayout();
        // 
        // cboCouriers
        // 
        this.cboCouriers.DisplayMember = "Ref";
        this.cboCouriers.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
        this.cboCouriers.Location = new System.Drawing.Point(80, 4);
        this.cboCouriers.Name = "cboCouriers";
        this.cboCouriers.Size = new System.Drawing.Size(156, 27);
        this.cboCouriers.TabIndex = 0;
        // 
        // pnlCourier
        // 
        this.pnlCourier.Controls.Add(this.lblCourier);
        this.pnlCourier.Controls.Add(this.cboCouriers);
        this.pnlCourier.Location = new System.Drawing.Point(0, 28);
        this.pnlCourier.Name = "pnlCourier";
        this.pnlCourier.Size = new System.Drawing.Size(240, 35);
        // 
        // lblCourier
        // 
        this.lblCourier.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.lblCourier.Location = new System.Drawing.Point(4, 7);
        this.lblCourier.Name = "lblCourier";
        this.lblCourier.Size = new System.Drawing.Size(70, 20);
        this.lblCourier.Text = "Courier";
        this.lblCourier.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // pnlProcess
        // 
        this.pnlProcess.BackColor = System.Drawing.Color.Black;
        this.pnlProcess.Controls.Add(this.pnlList);
        this.pnlProcess.Controls.Add(this.pnlStatus);
        this.pnlProcess.Location = new System.Drawing.Point(0, 28);
        this.pnlProcess.Name = "pnlProcess";
        this.pnlProcess.Size = new System.Drawing.Size(240, 190);
        // 
        // pnlList
        // 
        this.pnlList.Location = new System.Drawing.Point(0, 2);
        this.pnlList.Name = "pnlList";
        this.pnlList.Size = new System.Drawing.Size(240, 160);
        // 
        // pnlStatus
        // 
        this.pnlStatus.BackColor = System.Drawing.Color.LightGray;
        this.pnlStatus.Controls.Add(this.lblNoData);
        this.pnlStatus.Controls.Add(this.pbNext);
        this.pnlStatus.Controls.Add(this.pbPrev);
        this.pnlStatus.Controls.Add(this.lblPage);
        this.pnlStatus.Location = new System.Drawing.Point(0, 162);
        this.pnlStatus.Name = "pnlStatus";
        this.pnlStatus.Size = new System.Drawing.Size(240, 28);
        // 
        // lblNoData
        // 
        this.lblNoData.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.lblNoData.ForeColor = System.Drawing.Color.White;
        this.lblNoData.Location = new System.Drawing.Point(0, 4);
        this.lblNoData.Name = "lblNoData";
        this.lblNoData.Size = new System.Drawing.Size(240, 20);
        this.lblNoData.Text = "No consignments to process";
        this.lblNoData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // pbNext
        // 
        this.pbNext.Image = ((System.Drawing.Image)(resources.GetObject("pbNext.Image")));
        this.pbNext.Location = new System.Drawing.Point(141, 2);
        this.pbNext.Name = "pbNext";
        this.pbNext.Size = new System.Drawing.Size(24, 24);
        this.pbNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbNext.Click += new System.EventHandler(this.pbNext_Click);
        // 
        // pbPrev
        // 
        this.pbPrev.Image = ((System.Drawing.Image)(resources.GetObject("pbPrev.Image")));
        this.pbPrev.Location = new System.Drawing.Point(75, 2);
        this.pbPrev.Name = "pbPrev";
        this.pbPrev.Size = new System.Drawing.Size(24, 24);
        this.pbPrev.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbPrev.Click += new System.EventHandler(this.pbPrev_Click);
        // 
        // lblPage
        // 
        this.lblPage.Location = new System.Drawing.Point(100, 6);
        this.lblPage.Name = "lblPage";
        this.lblPage.Size = new System.Drawing.Size(40, 16);
        this.lblPage.Text = "99/99";
        this.lblPage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // pnlHeader
        // 
        this.pnlHeader.BackColor = System.Drawing.Color.Navy;
        this.pnlHeader.Controls.Add(this.pbPack);
        this.pnlHeader.Controls.Add(this.pbConfig);
        this.pnlHeader.Controls.Add(this.pbDispatch);
        this.pnlHeader.Controls.Add(this.pbPick);
        this.pnlHeader.Controls.Add(this.lblHeading);
        this.pnlHeader.Location = new System.Drawing.Point(0, 0);
        this.pnlHeader.Name = "pnlHeader";
        this.pnlHeader.Size = new System.Drawing.Size(240, 28);
        // 
        // pbConfig
        // 
        this.pbConfig.Image = ((System.Drawing.Image)(resources.GetObject("pbConfig.Image")));
        this.pbConfig.Location = new System.Drawing.Point(2, 2);
        this.pbConfig.Name = "pbConfig";
        this.pbConfig.Size = new System.Drawing.Size(24, 24);
        this.pbConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pbDispatch
        // 
        this.pbDispatch.Image = ((System.Drawing.Image)(resources.GetObject("pbDispatch.Image")));
        this.pbDispatch.Location = new System.Drawing.Point(2, 2);
        this.pbDispatch.Name = "pbDispatch";
        this.pbDispatch.Size = new System.Drawing.Size(24, 24);
        this.pbDispatch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // pbPick
        // 
        this.pbPick.Image = ((System.Drawing.Image)(resources.GetObject("pbPick.Image")));
        this.pbPick.Location = new System.Drawing.Point(2, 2);
        this.pbPick.Name = "pbPick";
        this.pbPick.Size = new System.Drawing.Size(24, 24);
        this.pbPick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // lblHeading
        // 
        this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.lblHeading.ForeColor = System.Drawing.Color.White;
        this.lblHeading.Location = new System.Drawing.Point(28, 4);
        this.lblHeading.Name = "lblHeading";
        this.lblHeading.Size = new System.Drawing.Size(200, 20);
        this.lblHeading.Text = "Heading...";
        // 
        // pbPack
        // 
        this.pbPack.Image = ((System.Drawing.Image)(resources.GetObject("pbPack.Image")));
        this.pbPack.Location = new System.Drawing.Point(2, 2);
        this.pbPack.Name = "pbPack";
        this.pbPack.Size = new System.Drawing.Size(24, 24);
        this.pbPack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        // 
        // ConsignmentList
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.pnlHeader);
        this.Controls.Add(this.pnlProcess);
        this.Controls.Add(this.pnlCourier);
        this.Name = "ConsignmentList";
        this.Size = new System.Drawing.Size(240, 218);
        this.pnlCourier.ResumeLayout(false);
        this.pnlProcess.ResumeLayout(false);
        this.pnlStatus.ResumeLayout(false);
        this.pnlHeader.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ComboBox cboCouriers;
    private System.Windows.Forms.Panel pnlCourier;
    private System.Windows.Forms.Label lblCourier;
    private System.Windows.Forms.Panel pnlProcess;
    private System.Windows.Forms.Panel pnlStatus;
    private System.Windows.Forms.Label lblPage;
    private System.Windows.Forms.PictureBox pbPrev;
    private System.Windows.Forms.PictureBox pbNext;
    private System.Windows.Forms.Panel pnlList;
    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Label lblHeading;
    private System.Windows.Forms.PictureBox pbPick;
    private System.Windows.Forms.PictureBox pbConfig;
    private System.Windows.Forms.PictureBox pbDispatch;
    private System.Windows.Forms.Label lblNoData;
    private System.Windows.Forms.PictureBox pbPack;
  }
}
