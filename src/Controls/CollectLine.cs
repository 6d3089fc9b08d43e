/*
 * Shows one stock item as a 227x32 white row, with an image, the stock code, the processed count
 * and the description. The constructor copies the values from the StockDto once, and the count is
 * recoloured only when Processed is below Needed.
 */
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public class CollectLine : UserControl
    {
        private IContainer components = null;

        #region From Items

        private System.Windows.Forms.PictureBox pbStock;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblDescription;

        #endregion

        #region Public Function

        public CollectLine(StockDto dto)
        {
            this.InitializeComponent();
            
            lblCode.Text = dto.StockCode;
            lblCount.Text = dto.Processed.ToString();
            lblDescription.Text = dto.Description;
            // For example, Processed 3 with Needed 5 turns the count red. Equal or higher values
            // keep the green set in InitializeComponent.
            if (dto.Processed < dto.Needed)
                lblCount.ForeColor = Color.Red;
        }

        #endregion

        #region Form Defualt Functions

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectLine));
            this.pbStock = new System.Windows.Forms.PictureBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbStock
            // 
            this.pbStock.Image = ((System.Drawing.Image)(resources.GetObject("pbStock.Image")));
            this.pbStock.Location = new System.Drawing.Point(0, 0);
            this.pbStock.Name = "pbStock";
            this.pbStock.Size = new System.Drawing.Size(32, 32);
            this.pbStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCode.Location = new System.Drawing.Point(32, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(140, 16);
            this.lblCode.Text = "Code";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblCount.Location = new System.Drawing.Point(177, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(48, 16);
            this.lblCount.Text = "Count";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDescription.Location = new System.Drawing.Point(32, 18);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(140, 14);
            this.lblDescription.Text = "Description";
            // 
            // CollectLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.pbStock);
            this.Name = "CollectLine";
            this.Size = new System.Drawing.Size(227, 32);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
