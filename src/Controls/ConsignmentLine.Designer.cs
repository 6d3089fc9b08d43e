namespace Gunslinger.Controls
{
    partial class ConsignmentLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsignmentLine));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblPicks = new System.Windows.Forms.Label();
            this.lblRef = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmDate = new Cameleon();
            this.pbDetail = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.pbDetail);
            this.pnlContent.Controls.Add(this.cmDate);
            this.pnlContent.Controls.Add(this.lblDate);
            this.pnlContent.Controls.Add(this.lblNote);
            this.pnlContent.Controls.Add(this.lblPicks);
            this.pnlContent.Controls.Add(this.lblRef);
            this.pnlContent.Controls.Add(this.pbIcon);
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(240, 39);
            this.pnlContent.Click += new System.EventHandler(this.pnlContent_Click);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(30, 11);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(160, 16);
            this.lblNote.Text = "Narrative xyz";
            // 
            // lblPicks
            // 
            this.lblPicks.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPicks.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblPicks.Location = new System.Drawing.Point(190, -2);
            this.lblPicks.Name = "lblPicks";
            this.lblPicks.Size = new System.Drawing.Size(50, 18);
            this.lblPicks.Text = "5";
            this.lblPicks.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRef
            // 
            this.lblRef.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblRef.Location = new System.Drawing.Point(30, -2);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(160, 13);
            this.lblRef.Text = "0123456789";
            // 
            // pbIcon
            // 
            this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
            this.pbIcon.Location = new System.Drawing.Point(1, 1);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(24, 24);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.Click += new System.EventHandler(this.pnlContent_Click);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(30, 26);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(160, 13);
            this.lblDate.Text = "Required";
            // 
            // cmDate
            // 
            this.cmDate.LargeImage = ((System.Drawing.Image)(resources.GetObject("cmDate.LargeImage")));
            this.cmDate.Location = new System.Drawing.Point(8, 24);
            this.cmDate.Name = "cmDate";
            this.cmDate.Size = new System.Drawing.Size(16, 16);
            this.cmDate.SmallImage = ((System.Drawing.Image)(resources.GetObject("cmDate.SmallImage")));
            this.cmDate.TabIndex = 6;
            this.cmDate.Click += new System.EventHandler(this.pnlContent_Click);
            // 
            // pbDetail
            // 
            this.pbDetail.Image = ((System.Drawing.Image)(resources.GetObject("pbDetail.Image")));
            this.pbDetail.Location = new System.Drawing.Point(203, 16);
            this.pbDetail.Name = "pbDetail";
            this.pbDetail.Size = new System.Drawing.Size(24, 24);
            this.pbDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDetail.Click += new System.EventHandler(this.pbDetail_Click);
            // 
            // ConsignmentLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pnlContent);
            this.Name = "ConsignmentLine";
            this.Size = new System.Drawing.Size(240, 40);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.Label lblPicks;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblDate;
        private Cameleon cmDate;
        private System.Windows.Forms.PictureBox pbDetail;
    }
}
