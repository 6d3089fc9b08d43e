namespace Gunslinger.Controls
{
    partial class SignPad
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _graphics.Dispose();
                _bmp.Dispose();
                _pen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> Required method for Designer support - do not modify the contents of this method. </summary>
        private void InitializeComponent()
        {
            this.pnlSign = new System.Windows.Forms.Panel();
            this.pbSign = new System.Windows.Forms.PictureBox();
            this.pnlSign.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSign
            // 
            this.pnlSign.BackColor = System.Drawing.SystemColors.GrayText;
            this.pnlSign.Controls.Add(this.pbSign);
            this.pnlSign.Location = new System.Drawing.Point(0, 0);
            this.pnlSign.Name = "pnlSign";
            this.pnlSign.Size = new System.Drawing.Size(227, 152);
            // 
            // pbSign
            // 
            this.pbSign.BackColor = System.Drawing.Color.White;
            this.pbSign.Location = new System.Drawing.Point(1, 1);
            this.pbSign.Name = "pbSign";
            this.pbSign.Size = new System.Drawing.Size(225, 150);
            this.pbSign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // SignPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlSign);
            this.Name = "SignPad";
            this.Size = new System.Drawing.Size(227, 152);
            this.pnlSign.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlSign;
        private System.Windows.Forms.PictureBox pbSign;
    }
}
