#pragma warning disable 109
using System.Drawing;
#pragma warning restore 109
using System.Windows.Forms;

namespace Gunslinger.Controls {
    partial class StockFind {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockFind));
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.pnlStockFound = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.inputBox = new Gunslinger.Controls.ManualInput();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStkDesc = new System.Windows.Forms.Label();
            this.pbStockcon = new System.Windows.Forms.PictureBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlInfo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(223, 82);
            this.vScrollBar.Maximum = 0;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(18, 133);
            this.vScrollBar.TabIndex = 9;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // pnlStockFound
            // 
            this.pnlStockFound.Location = new System.Drawing.Point(0, 82);
            this.pnlStockFound.Name = "pnlStockFound";
            this.pnlStockFound.Size = new System.Drawing.Size(223, 134);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.inputBox);
            this.pnlInfo.Controls.Add(this.panel1);
            this.pnlInfo.Controls.Add(this.lblStkDesc);
            this.pnlInfo.Controls.Add(this.pbStockcon);
            this.pnlInfo.Location = new System.Drawing.Point(0, 28);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(240, 55);
            // 
            // inputBox
            // 
            this.inputBox.Location = new System.Drawing.Point(32, 0);
            this.inputBox.Name = "inputBox";
            this.inputBox.Size = new System.Drawing.Size(208, 32);
            this.inputBox.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 2);
            // 
            // lblStkDesc
            // 
            this.lblStkDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblStkDesc.Location = new System.Drawing.Point(33, 36);
            this.lblStkDesc.Name = "lblStkDesc";
            this.lblStkDesc.Size = new System.Drawing.Size(190, 17);
            // 
            // pbStockcon
            // 
            this.pbStockcon.Image = (System.Drawing.Image)resources.GetObject("pbStockcon.Image");
            this.pbStockcon.Location = new System.Drawing.Point(0, 1);
            this.pbStockcon.Name = "pbStockcon";
            this.pbStockcon.Size = new System.Drawing.Size(32, 32);
            this.pbStockcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbStockcon.Click += new System.EventHandler(this.pbStockcon_Click);
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(36, 5);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(158, 20);
            this.lblHeading.Text = "Stock Locator";
            // 
            // pbHeader
            // 
            this.pbHeader.Image = (System.Drawing.Image)resources.GetObject("pbHeader.Image");
            this.pbHeader.Location = new System.Drawing.Point(3, 3);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(24, 24);
            this.pbHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Controls.Add(this.pbHeader);
            this.panel3.Controls.Add(this.lblHeading);
            this.panel3.Location = new System.Drawing.Point(-3, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(243, 30);
            // 
            // StockFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlStockFound);
            this.Controls.Add(this.vScrollBar);
            this.Name = "StockFind";
            this.Size = new System.Drawing.Size(240, 216);
            this.pnlInfo.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private VScrollBar vScrollBar;
        private Panel pnlStockFound;
        private Panel pnlInfo;
        private Label lblHeading;
        private PictureBox pbStockcon;
        private PictureBox pbHeader;
        private Panel panel3;
        private Label lblStkDesc;
        private Panel panel1;
        private ManualInput inputBox;
    }
}
