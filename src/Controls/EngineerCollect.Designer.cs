namespace Gunslinger.Controls
{
    partial class EngineerCollect
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EngineerCollect));
            this.pnlCollect = new System.Windows.Forms.Panel();
            this.pbClear = new System.Windows.Forms.PictureBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.btnAccept = new System.Windows.Forms.Button();
            this.signPad = new Gunslinger.Controls.SignPad();
            this.pnlList = new System.Windows.Forms.Panel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.pnlCollect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCollect
            // 
            this.pnlCollect.AutoScroll = true;
            this.pnlCollect.Controls.Add(this.pbClear);
            this.pnlCollect.Controls.Add(this.lblConfirm);
            this.pnlCollect.Controls.Add(this.btnAccept);
            this.pnlCollect.Controls.Add(this.signPad);
            this.pnlCollect.Controls.Add(this.pnlList);
            this.pnlCollect.Location = new System.Drawing.Point(0, 28);
            this.pnlCollect.Name = "pnlCollect";
            this.pnlCollect.Size = new System.Drawing.Size(240, 188);
            // 
            // pbClear
            // 
            this.pbClear.Image = ((System.Drawing.Image)(resources.GetObject("pbClear.Image")));
            this.pbClear.Location = new System.Drawing.Point(2, 34);
            this.pbClear.Name = "pbClear";
            this.pbClear.Size = new System.Drawing.Size(24, 24);
            this.pbClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbClear.Click += new System.EventHandler(this.pbClear_Click);
            // 
            // lblConfirm
            // 
            this.lblConfirm.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblConfirm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblConfirm.Location = new System.Drawing.Point(0, 196);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(120, 25);
            this.lblConfirm.Text = " Please sign...";
            // 
            // btnAccept
            // 
            this.btnAccept.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnAccept.Location = new System.Drawing.Point(150, 194);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(70, 24);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // signPad
            // 
            this.signPad.Location = new System.Drawing.Point(0, 32);
            this.signPad.Name = "signPad";
            this.signPad.Size = new System.Drawing.Size(227, 152);
            this.signPad.TabIndex = 1;
            // 
            // pnlList
            // 
            this.pnlList.BackColor = System.Drawing.SystemColors.Info;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(227, 32);
            // 
            // pbIcon
            // 
            this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
            this.pbIcon.Location = new System.Drawing.Point(2, 2);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(24, 24);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(28, 4);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(200, 20);
            this.lblHeading.Text = "Heading";
            // 
            // EngineerCollect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.pnlCollect);
            this.Name = "EngineerCollect";
            this.Size = new System.Drawing.Size(240, 216);
            this.pnlCollect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCollect;
        private System.Windows.Forms.Panel pnlList;
        private SignPad signPad;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.PictureBox pbClear;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label lblHeading;

    }
}
