namespace Gunslinger.Controls
{
    partial class DeliveryOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.btnFinish = new System.Windows.Forms.Button();
            this.pnlStepOne = new System.Windows.Forms.Panel();
            this.lblCmh = new System.Windows.Forms.Label();
            this.lblCmw = new System.Windows.Forms.Label();
            this.lblCml = new System.Windows.Forms.Label();
            this.lblKg = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.cboPackageType = new System.Windows.Forms.ComboBox();
            this.pnlResult = new System.Windows.Forms.Panel();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlStepOne.SuspendLayout();
            this.pnlResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtQuantity
            // 
            this.txtQuantity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtQuantity.Location = new System.Drawing.Point(80, 2);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(50, 26);
            this.txtQuantity.TabIndex = 10;
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblQuantity.Location = new System.Drawing.Point(0, 5);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(80, 20);
            this.lblQuantity.Text = "Quantity";
            // 
            // lblWeight
            // 
            this.lblWeight.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblWeight.Location = new System.Drawing.Point(0, 45);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(80, 20);
            this.lblWeight.Text = "Weight";
            // 
            // txtWeight
            // 
            this.txtWeight.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtWeight.Location = new System.Drawing.Point(80, 40);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(50, 26);
            this.txtWeight.TabIndex = 10;
            this.txtWeight.TextChanged += new System.EventHandler(this.txtWeight_TextChanged);
            // 
            // btnFinish
            // 
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(69, 131);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(105, 27);
            this.btnFinish.TabIndex = 13;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // pnlStepOne
            // 
            this.pnlStepOne.Controls.Add(this.lblCmh);
            this.pnlStepOne.Controls.Add(this.lblCmw);
            this.pnlStepOne.Controls.Add(this.lblCml);
            this.pnlStepOne.Controls.Add(this.lblKg);
            this.pnlStepOne.Controls.Add(this.lblHeight);
            this.pnlStepOne.Controls.Add(this.lblWidth);
            this.pnlStepOne.Controls.Add(this.lblLength);
            this.pnlStepOne.Controls.Add(this.txtHeight);
            this.pnlStepOne.Controls.Add(this.txtWidth);
            this.pnlStepOne.Controls.Add(this.txtLength);
            this.pnlStepOne.Controls.Add(this.cboPackageType);
            this.pnlStepOne.Controls.Add(this.btnFinish);
            this.pnlStepOne.Controls.Add(this.txtWeight);
            this.pnlStepOne.Controls.Add(this.txtQuantity);
            this.pnlStepOne.Controls.Add(this.lblQuantity);
            this.pnlStepOne.Controls.Add(this.lblWeight);
            this.pnlStepOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStepOne.Location = new System.Drawing.Point(0, 0);
            this.pnlStepOne.Name = "pnlStepOne";
            this.pnlStepOne.Size = new System.Drawing.Size(240, 164);
            // 
            // lblCmh
            // 
            this.lblCmh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCmh.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblCmh.Location = new System.Drawing.Point(210, 105);
            this.lblCmh.Name = "lblCmh";
            this.lblCmh.Size = new System.Drawing.Size(30, 20);
            this.lblCmh.Text = "cm";
            this.lblCmh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCmw
            // 
            this.lblCmw.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCmw.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblCmw.Location = new System.Drawing.Point(130, 105);
            this.lblCmw.Name = "lblCmw";
            this.lblCmw.Size = new System.Drawing.Size(30, 20);
            this.lblCmw.Text = "cm";
            // 
            // lblCml
            // 
            this.lblCml.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCml.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblCml.Location = new System.Drawing.Point(50, 105);
            this.lblCml.Name = "lblCml";
            this.lblCml.Size = new System.Drawing.Size(30, 20);
            this.lblCml.Text = "cm";
            this.lblCml.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblKg
            // 
            this.lblKg.BackColor = System.Drawing.Color.Transparent;
            this.lblKg.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblKg.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblKg.Location = new System.Drawing.Point(130, 45);
            this.lblKg.Name = "lblKg";
            this.lblKg.Size = new System.Drawing.Size(30, 20);
            this.lblKg.Text = "kg";
            this.lblKg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHeight
            // 
            this.lblHeight.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeight.Location = new System.Drawing.Point(160, 75);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(80, 20);
            this.lblHeight.Text = "Height";
            // 
            // lblWidth
            // 
            this.lblWidth.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblWidth.Location = new System.Drawing.Point(80, 75);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(80, 20);
            this.lblWidth.Text = "Width";
            // 
            // lblLength
            // 
            this.lblLength.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblLength.Location = new System.Drawing.Point(0, 75);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(80, 20);
            this.lblLength.Text = "Length";
            // 
            // txtHeight
            // 
            this.txtHeight.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtHeight.Location = new System.Drawing.Point(160, 100);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(50, 26);
            this.txtHeight.TabIndex = 19;
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtWidth.Location = new System.Drawing.Point(80, 100);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(50, 26);
            this.txtWidth.TabIndex = 18;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // txtLength
            // 
            this.txtLength.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtLength.Location = new System.Drawing.Point(0, 100);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(50, 26);
            this.txtLength.TabIndex = 17;
            this.txtLength.TextChanged += new System.EventHandler(this.txtLength_TextChanged);
            // 
            // cboPackageType
            // 
            this.cboPackageType.DisplayMember = "DisplayName";
            this.cboPackageType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cboPackageType.Items.Add("Boxe");
            this.cboPackageType.Items.Add("Pallet");
            this.cboPackageType.Items.Add("Envelope");
            this.cboPackageType.Items.Add("Tube");
            this.cboPackageType.Location = new System.Drawing.Point(140, 2);
            this.cboPackageType.Name = "cboPackageType";
            this.cboPackageType.Size = new System.Drawing.Size(100, 27);
            this.cboPackageType.TabIndex = 16;
            this.cboPackageType.ValueMember = "Id";
            this.cboPackageType.SelectedIndexChanged += new System.EventHandler(this.cboPackageType_SelectedIndexChanged);
            // 
            // pnlResult
            // 
            this.pnlResult.Controls.Add(this.lblResult);
            this.pnlResult.Controls.Add(this.btnRetry);
            this.pnlResult.Controls.Add(this.btnOk);
            this.pnlResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlResult.Location = new System.Drawing.Point(0, 164);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(240, 164);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(3, 3);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(234, 82);
            this.lblResult.Text = "Result";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnRetry
            // 
            this.btnRetry.Location = new System.Drawing.Point(62, 132);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(117, 23);
            this.btnRetry.TabIndex = 0;
            this.btnRetry.Text = "Retry";
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(62, 103);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // DeliveryOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlResult);
            this.Controls.Add(this.pnlStepOne);
            this.Name = "DeliveryOptions";
            this.Size = new System.Drawing.Size(240, 328);
            this.Resize += new System.EventHandler(this.DeliveryOptions_Resize);
            this.pnlStepOne.ResumeLayout(false);
            this.pnlResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Panel pnlStepOne;
        private System.Windows.Forms.Panel pnlResult;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cboPackageType;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblKg;
        private System.Windows.Forms.Label lblCmh;
        private System.Windows.Forms.Label lblCmw;
        private System.Windows.Forms.Label lblCml;
    }
}
