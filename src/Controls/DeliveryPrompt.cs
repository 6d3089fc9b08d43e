/*
 * A one-row prompt with a label, a quantity box and an OK button. A click calls the ClickCallBack
 * delegate that the host supplies. The host sets LblText, reads TxtText when called back, and uses
 * Reset to clear both. The only other state is the IsBoxs flag, which starts as false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gunslinger.Controls
{
    public class DeliveryPrompt : UserControl
    {
        private btnClick _btnCallBack;

        public delegate void btnClick();

        public btnClick ClickCallBack
        {
            get { return _btnCallBack; }
            set { _btnCallBack = value; }
        }

        public string LblText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public string TxtText
        {
            get { return txtQty.Text; }
            set { txtQty.Text = value; }
        }

        public bool IsBoxs { get; set; }

        public DeliveryPrompt()
        {
            InitializeComponent();
            BringToFront();
            Show();
            IsBoxs = false;
        }

        /// <summary>
        /// This clears the label as well as the box, so the host must set LblText again before the
        /// prompt is reused.
        /// </summary>
        public void Reset()
        {
            lblText.Text = "";
            txtQty.Text = "";
        }

        private void button_Click(object sender, EventArgs e)
        {
            // ClickCallBack must be assigned before OK is pressed. It gets no arguments, so the
            // host reads TxtText itself.
            ClickCallBack.Invoke();
        }

        private void txtQty_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key-up in the quantity box is marked handled. KeyUp comes after the character
            // is entered, so typing still changes the text.
            e.Handled = true;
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
            lblText = new System.Windows.Forms.Label();
            txtQty = new System.Windows.Forms.TextBox();
            button = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblText
            // 
            lblText.BackColor = System.Drawing.Color.Orange;
            lblText.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            lblText.Location = new System.Drawing.Point(2, 1);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(132, 26);
            lblText.Text = "How many";
            // 
            // txtQty
            // 
            txtQty.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            txtQty.Location = new System.Drawing.Point(136, 1);
            txtQty.Name = "txtQty";
            txtQty.Size = new System.Drawing.Size(50, 26);
            txtQty.TabIndex = 8;
            txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(txtQty_KeyUp);
            // 
            // button
            // 
            button.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            button.Location = new System.Drawing.Point(188, 1);
            button.Name = "button";
            button.Size = new System.Drawing.Size(50, 26);
            button.TabIndex = 10;
            button.Text = "OK";
            button.Click += new System.EventHandler(button_Click);
            // 
            // DeliveryPrompt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.Orange;
            Controls.Add(button);
            Controls.Add(txtQty);
            Controls.Add(lblText);
            Name = "DeliveryPrompt";
            Size = new System.Drawing.Size(240, 28);
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Button button;
    }
}
