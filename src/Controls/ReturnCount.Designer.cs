#pragma warning disable 109
using System.Drawing;
#pragma warning restore 109
using System.Windows.Forms;

namespace Gunslinger.Controls {
    partial class ReturnCount {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnCount));
            this.pbRightFfirst = new System.Windows.Forms.PictureBox();
            this.pbLeftFfFirst = new System.Windows.Forms.PictureBox();
            this.pbRightFf = new System.Windows.Forms.PictureBox();
            this.pbLeftFf = new System.Windows.Forms.PictureBox();
            this.pbLast = new System.Windows.Forms.PictureBox();
            this.pbFirst = new System.Windows.Forms.PictureBox();
            this.pbRight = new System.Windows.Forms.PictureBox();
            this.pbLeft = new System.Windows.Forms.PictureBox();
            this.lblPage = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.pbPicks = new System.Windows.Forms.PictureBox();
            this.pnlList = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbRightFfirst
            // 
            this.pbRightFfirst.Image = (System.Drawing.Image)resources.GetObject("pbRightFfirst.Image");
            this.pbRightFfirst.Location = new System.Drawing.Point(216, 192);
            this.pbRightFfirst.Name = "pbRightFfirst";
            this.pbRightFfirst.Size = new System.Drawing.Size(24, 24);
            this.pbRightFfirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbLeftFfFirst
            // 
            this.pbLeftFfFirst.Image = (System.Drawing.Image)resources.GetObject("pbLeftFfFirst.Image");
            this.pbLeftFfFirst.Location = new System.Drawing.Point(99, 191);
            this.pbLeftFfFirst.Name = "pbLeftFfFirst";
            this.pbLeftFfFirst.Size = new System.Drawing.Size(24, 24);
            this.pbLeftFfFirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbRightFf
            // 
            this.pbRightFf.Image = (System.Drawing.Image)resources.GetObject("pbRightFf.Image");
            this.pbRightFf.Location = new System.Drawing.Point(216, 192);
            this.pbRightFf.Name = "pbRightFf";
            this.pbRightFf.Size = new System.Drawing.Size(24, 24);
            this.pbRightFf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRightFf.Click += new System.EventHandler(this.pbRightFf_Click);
            // 
            // pbLeftFf
            // 
            this.pbLeftFf.Image = (System.Drawing.Image)resources.GetObject("pbLeftFf.Image");
            this.pbLeftFf.Location = new System.Drawing.Point(99, 193);
            this.pbLeftFf.Name = "pbLeftFf";
            this.pbLeftFf.Size = new System.Drawing.Size(24, 24);
            this.pbLeftFf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLeftFf.Click += new System.EventHandler(this.pbLeftFf_Click);
            // 
            // pbLast
            // 
            this.pbLast.Image = (System.Drawing.Image)resources.GetObject("pbLast.Image");
            this.pbLast.Location = new System.Drawing.Point(190, 192);
            this.pbLast.Name = "pbLast";
            this.pbLast.Size = new System.Drawing.Size(24, 24);
            this.pbLast.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbFirst
            // 
            this.pbFirst.Image = (System.Drawing.Image)resources.GetObject("pbFirst.Image");
            this.pbFirst.Location = new System.Drawing.Point(125, 192);
            this.pbFirst.Name = "pbFirst";
            this.pbFirst.Size = new System.Drawing.Size(24, 24);
            this.pbFirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pbRight
            // 
            this.pbRight.Image = (System.Drawing.Image)resources.GetObject("pbRight.Image");
            this.pbRight.Location = new System.Drawing.Point(190, 193);
            this.pbRight.Name = "pbRight";
            this.pbRight.Size = new System.Drawing.Size(24, 24);
            this.pbRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRight.Click += new System.EventHandler(this.pbRight_Click);
            // 
            // pbLeft
            // 
            this.pbLeft.Image = (System.Drawing.Image)resources.GetObject("pbLeft.Image");
            this.pbLeft.Location = new System.Drawing.Point(125, 193);
            this.pbLeft.Name = "pbLeft";
            this.pbLeft.Size = new System.Drawing.Size(24, 24);
            this.pbLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLeft.Click += new System.EventHandler(this.pbLeft_Click);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(149, 197);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(40, 16);
            this.lblPage.Text = "99/99";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(28, 2);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(150, 20);
            this.lblHeading.Text = "Put in Amounts...";
            // 
            // pbPicks
            // 
            this.pbPicks.Image = (System.Drawing.Image)resources.GetObject("pbPicks.Image");
            this.pbPicks.Location = new System.Drawing.Point(0, 0);
            this.pbPicks.Name = "pbPicks";
            this.pbPicks.Size = new System.Drawing.Size(24, 24);
            this.pbPicks.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pnlList
            // 
            this.pnlList.Location = new System.Drawing.Point(0, 25);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(240, 163);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(0, 188);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(93, 31);
            this.btnSubmit.TabIndex = 12;
            this.btnSubmit.Text = "Done";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // ReturnCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.pbRightFfirst);
            this.Controls.Add(this.pbLeftFfFirst);
            this.Controls.Add(this.pbLast);
            this.Controls.Add(this.pbFirst);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.pbRightFf);
            this.Controls.Add(this.pbLeftFf);
            this.Controls.Add(this.pbRight);
            this.Controls.Add(this.pbLeft);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.pbPicks);
            this.Controls.Add(this.pnlList);
            this.Name = "ReturnCount";
            this.Size = new System.Drawing.Size(240, 218);
            this.ResumeLayout(false);

        }

        private PictureBox pbRightFfirst;
        private PictureBox pbLeftFfFirst;
        private PictureBox pbRightFf;
        private PictureBox pbLeftFf;
        private PictureBox pbLast;
        private PictureBox pbFirst;
        private PictureBox pbRight;
        private PictureBox pbLeft;
        
        private Label lblPage;
        private Label lblHeading;
        private PictureBox pbPicks;
        private Panel pnlList;
        private Button btnSubmit;
    }
}
