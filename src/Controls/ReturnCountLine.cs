/*
 * Shows one stock line of a return count and lets the user enter how many units are returned. Each
 * accepted number is reported through the UpdateItem callback given at construction. LoadLine
 * stores the StockDto and fills the box with its Processed value. That fires TextChanged, so the
 * loaded count is checked against Needed and reported at once. If the text is not a whole
 * non-negative number, or is above Needed, the control warns and clears the box. Leaving the box
 * empty also warns and puts focus back on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public class ReturnCountLine : UserControl
    {
        /// <summary>
        /// Receives (StockId, amount) each time the box holds an accepted count. It is set once, in
        /// the constructor.
        /// </summary>
        public readonly UpdateItem _callBack;
        private StockDto _stockItem;
        public delegate void UpdateItem(int stockId, int amount);

        public ReturnCountLine(UpdateItem callBack)
        {
            _callBack = callBack;
            InitializeComponent();
        }

        /// <summary>
        /// This must run before any text change, because the TextChanged handler reads Needed and
        /// StockId from _stockItem.
        /// </summary>
        public void LoadLine(StockDto stockItem)
        {
            _stockItem = stockItem;
            txtAmount.Text = Convert.ToString(_stockItem.Processed);
            lblStockCode.Text = _stockItem.StockCode;
            lblStkDesc.Text = _stockItem.Description;
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped, so clearing the box, whether by the user or by the handlers
            // below, never reaches the callback. Also, the handlers' own reset to empty re-fires
            // this event harmlessly.
            if (txtAmount.Text != string.Empty)
            {
                try
                {
                    // Only digits parse, so a sign is refused as not numeric; values above Needed
                    // are rejected below.
                    int newVal = int.Parse(txtAmount.Text, System.Globalization.NumberStyles.None);

                    // Needed is the cap; a line loaded with a count above Needed shows the warning
                    // as soon as it loads.
                    if (newVal > _stockItem.Needed)
                    {
                        MessageBox.Show("Too many! Only " + _stockItem.Needed + " available to return.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        txtAmount.Text = string.Empty;
                        return;
                    }

                    // This runs on every accepted change. For example, with Needed 20, typing 12
                    // calls back with 1 and then with 12.
                    _callBack.Invoke(_stockItem.StockId, newVal);
                }
                catch
                {
                    // Also reached when the digits overflow an int, such as 99999999999, because
                    // int.Parse throws there too.
                    MessageBox.Show("Only numeric values accepted!", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtAmount.Text = string.Empty;
                }
            }
        }

        private void txtAmount_LostFocus(object sender, EventArgs e)
        {
            if (txtAmount.Text == string.Empty)
            {
                MessageBox.Show("You must insert a value in the box!!", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Focus is put back on the empty box so the user is prompted to fill it.
                txtAmount.Focus();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ReturnCountLine));
            txtAmount = new System.Windows.Forms.TextBox();
            lblStockCode = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblStkDesc = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // txtAmount
            // 
            txtAmount.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            txtAmount.Location = new System.Drawing.Point(185, 4);
            txtAmount.Name = "txtAmount";
            txtAmount.Size = new System.Drawing.Size(53, 24);
            txtAmount.TabIndex = 0;
            txtAmount.TextChanged += new System.EventHandler(txtAmount_TextChanged);
            txtAmount.LostFocus += new System.EventHandler(txtAmount_LostFocus);
            // 
            // lblStockCode
            // 
            lblStockCode.BackColor = System.Drawing.Color.White;
            lblStockCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lblStockCode.ForeColor = System.Drawing.SystemColors.Desktop;
            lblStockCode.Location = new System.Drawing.Point(34, 2);
            lblStockCode.Name = "lblStockCode";
            lblStockCode.Size = new System.Drawing.Size(145, 19);
            lblStockCode.Text = "Stock Code Goes Here!";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(34, 32);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // lblStkDesc
            // 
            lblStkDesc.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            lblStkDesc.Location = new System.Drawing.Point(34, 18);
            lblStkDesc.Name = "lblStkDesc";
            lblStkDesc.Size = new System.Drawing.Size(145, 15);
            lblStkDesc.Text = "Stock Description";
            // 
            // ReturnCountLine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.AppWorkspace;
            Controls.Add(lblStkDesc);
            Controls.Add(pictureBox1);
            Controls.Add(lblStockCode);
            Controls.Add(txtAmount);
            Name = "ReturnCountLine";
            Size = new System.Drawing.Size(240, 33);
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblStockCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblStkDesc;
    }
}
