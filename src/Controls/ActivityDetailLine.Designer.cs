namespace Gunslinger.Controls
{
    partial class ActivityDetailLine
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityDetailLine));
            this.pbPick = new System.Windows.Forms.PictureBox();
            this.lblId = new System.Windows.Forms.Label();
            this.pbDone = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pbPick
            // 
            this.pbPick.Image = ((System.Drawing.Image)(resources.GetObject("pbPick.Image")));
            this.pbPick.Location = new System.Drawing.Point(0, 0);
            this.pbPick.Name = "pbPick";
            this.pbPick.Size = new System.Drawing.Size(24, 24);
            this.pbPick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblId
            // 
            this.lblId.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblId.Location = new System.Drawing.Point(28, 2);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(140, 20);
            this.lblId.Text = "ID";
            // 
            // pbDone
            // 
            this.pbDone.Image = ((System.Drawing.Image)(resources.GetObject("pbDone.Image")));
            this.pbDone.Location = new System.Drawing.Point(180, 4);
            this.pbDone.Name = "pbDone";
            this.pbDone.Size = new System.Drawing.Size(16, 16);
            this.pbDone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // ActivityDetailLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbDone);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.pbPick);
            this.Name = "ActivityDetailLine";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbPick;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.PictureBox pbDone;
    }
}
