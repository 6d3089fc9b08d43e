namespace Gunslinger.Controls
{
    partial class Cameleon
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
            this.pbLarge = new System.Windows.Forms.PictureBox();
            this.pbSmall = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pbLarge
            // 
            this.pbLarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLarge.Location = new System.Drawing.Point(0, 0);
            this.pbLarge.Name = "pbLarge";
            this.pbLarge.Size = new System.Drawing.Size(150, 150);
            this.pbLarge.Click += new System.EventHandler(this.ProcessClick);
            this.pbLarge.Resize += new System.EventHandler(this.pbLarge_Resize);
            // 
            // pbSmall
            // 
            this.pbSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSmall.Location = new System.Drawing.Point(0, 0);
            this.pbSmall.Name = "pbSmall";
            this.pbSmall.Size = new System.Drawing.Size(150, 150);
            this.pbSmall.Click += new System.EventHandler(this.ProcessClick);
            // 
            // Cameleon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pbSmall);
            this.Controls.Add(this.pbLarge);
            this.Name = "Cameleon";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbLarge;
        private System.Windows.Forms.PictureBox pbSmall;
    }
}
