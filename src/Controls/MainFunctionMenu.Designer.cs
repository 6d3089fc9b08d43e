namespace Gunslinger.Controls
{
    partial class MainFunctionMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFunctionMenu));
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.camIcon = new Cameleon();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.camInfo = new Cameleon();
            this.pnlHeading.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = System.Drawing.Color.DimGray;
            this.pnlHeading.Controls.Add(this.camIcon);
            this.pnlHeading.Controls.Add(this.lblHeading);
            this.pnlHeading.Location = new System.Drawing.Point(0, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(240, 24);
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeading.ForeColor = System.Drawing.Color.White;
            this.lblHeading.Location = new System.Drawing.Point(24, 1);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(200, 20);
            this.lblHeading.Text = "Select Activity Type";
            // 
            // camIcon
            // 
            this.camIcon.LargeImage = ((System.Drawing.Image)(resources.GetObject("camIcon.LargeImage")));
            this.camIcon.Location = new System.Drawing.Point(0, 0);
            this.camIcon.Name = "camIcon";
            this.camIcon.Size = new System.Drawing.Size(24, 24);
            this.camIcon.SmallImage = ((System.Drawing.Image)(resources.GetObject("camIcon.SmallImage")));
            this.camIcon.TabIndex = 1;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlInfo.Controls.Add(this.camInfo);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Location = new System.Drawing.Point(0, 24);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(240, 16);
            // 
            // pnlContent
            // 
            this.pnlContent.Location = new System.Drawing.Point(0, 40);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(240, 200);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblInfo.Location = new System.Drawing.Point(24, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(200, 16);
            this.lblInfo.Text = "Information...";
            // 
            // camInfo
            // 
            this.camInfo.LargeImage = ((System.Drawing.Image)(resources.GetObject("camInfo.LargeImage")));
            this.camInfo.Location = new System.Drawing.Point(4, 0);
            this.camInfo.Name = "camInfo";
            this.camInfo.Size = new System.Drawing.Size(16, 16);
            this.camInfo.SmallImage = ((System.Drawing.Image)(resources.GetObject("camInfo.SmallImage")));
            this.camInfo.TabIndex = 1;
            // 
            // MainFunctionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlHeading);
            this.Name = "MainFunctionMenu";
            this.Size = new System.Drawing.Size(240, 240);
            this.pnlHeading.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Label lblHeading;
        private Cameleon camIcon;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlContent;
        private Cameleon camInfo;
        private System.Windows.Forms.Label lblInfo;
    }
}
