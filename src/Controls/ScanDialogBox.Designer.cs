namespace Gunslinger.Controls
{
    partial class ScanDialogBox
    {
        private System.ComponentModel.IContainer components;
        private ManualInput manualInputBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;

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
            this.manualInputBox1 = new ManualInput();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // manualInputBox1
            // 
            this.manualInputBox1.Location = new System.Drawing.Point(18, 58);
            this.manualInputBox1.Name = "manualInputBox1";
            this.manualInputBox1.Size = new System.Drawing.Size(208, 32);
            this.manualInputBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 35);
            this.label1.Text = "Either Scan the Stock code or Manually input it!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.MenuText;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, -86);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 105);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(4, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Scan!";
            // 
            // ScanDialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.manualInputBox1);
            this.Name = "ScanDialogBox";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
