namespace Gunslinger.Controls
{
    partial class ActivityDetail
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

        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TabControl tabDetail;
        private System.Windows.Forms.TabPage tabDestination;
        private System.Windows.Forms.TabPage tabContents;
        private System.Windows.Forms.Panel pnlTabs;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.Panel pnlThings;
        private System.Windows.Forms.Label lblPicks;
        private System.Windows.Forms.Label lblWhen;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblCreated;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.tabDetail = new System.Windows.Forms.TabControl();
            this.tabDestination = new System.Windows.Forms.TabPage();
            this.tabContents = new System.Windows.Forms.TabPage();
            this.lblCreated = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.pnlThings = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.pnlTabs = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblPicks = new System.Windows.Forms.Label();
            this.lblWhen = new System.Windows.Forms.Label();
            this.tabInstructions = new System.Windows.Forms.TabPage();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.pnlHeading.SuspendLayout();
            this.tabDetail.SuspendLayout();
            this.tabDestination.SuspendLayout();
            this.tabContents.SuspendLayout();
            this.pnlTabs.SuspendLayout();
            this.tabInstructions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = System.Drawing.Color.DarkRed;
            this.pnlHeading.Controls.Add(this.lblHeading);
            this.pnlHeading.Location = new System.Drawing.Point(0, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new System.Drawing.Size(240, 20);
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblHeading.ForeColor = System.Drawing.Color.White;
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(240, 20);
            this.lblHeading.Text = "Heading";
            // 
            // lblDestination
            // 
            this.lblDestination.Location = new System.Drawing.Point(0, 4);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(240, 129);
            this.lblDestination.Text = "Address not available.";
            // 
            // tabDetail
            // 
            this.tabDetail.Controls.Add(this.tabDestination);
            this.tabDetail.Controls.Add(this.tabContents);
            this.tabDetail.Controls.Add(this.tabInstructions);
            this.tabDetail.Location = new System.Drawing.Point(0, 0);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.SelectedIndex = 0;
            this.tabDetail.Size = new System.Drawing.Size(240, 156);
            this.tabDetail.TabIndex = 3;
            // 
            // tabDestination
            // 
            this.tabDestination.Controls.Add(this.lblDestination);
            this.tabDestination.Location = new System.Drawing.Point(0, 0);
            this.tabDestination.Name = "tabDestination";
            this.tabDestination.Size = new System.Drawing.Size(240, 133);
            this.tabDestination.Text = "Destination";
            // 
            // tabContents
            // 
            this.tabContents.Controls.Add(this.lblCreated);
            this.tabContents.Controls.Add(this.lblContact);
            this.tabContents.Controls.Add(this.pnlThings);
            this.tabContents.Controls.Add(this.pnlBorder);
            this.tabContents.Location = new System.Drawing.Point(0, 0);
            this.tabContents.Name = "tabContents";
            this.tabContents.Size = new System.Drawing.Size(240, 133);
            this.tabContents.Text = "Contents";
            // 
            // lblCreated
            // 
            this.lblCreated.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCreated.Location = new System.Drawing.Point(0, 16);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(240, 16);
            this.lblCreated.Text = "Created:";
            // 
            // lblContact
            // 
            this.lblContact.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblContact.Location = new System.Drawing.Point(0, 0);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(240, 16);
            this.lblContact.Text = "Contact:";
            // 
            // pnlThings
            // 
            this.pnlThings.AutoScroll = true;
            this.pnlThings.Location = new System.Drawing.Point(3, 35);
            this.pnlThings.Name = "pnlThings";
            this.pnlThings.Size = new System.Drawing.Size(234, 100);
            // 
            // pnlBorder
            // 
            this.pnlBorder.AutoScroll = true;
            this.pnlBorder.BackColor = System.Drawing.Color.Black;
            this.pnlBorder.Location = new System.Drawing.Point(2, 34);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(236, 102);
            // 
            // pnlTabs
            // 
            this.pnlTabs.Controls.Add(this.tabDetail);
            this.pnlTabs.Location = new System.Drawing.Point(0, 60);
            this.pnlTabs.Name = "pnlTabs";
            this.pnlTabs.Size = new System.Drawing.Size(240, 156);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(0, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 20);
            this.lblStatus.Text = "Status";
            // 
            // lblPicks
            // 
            this.lblPicks.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPicks.Location = new System.Drawing.Point(190, 20);
            this.lblPicks.Name = "lblPicks";
            this.lblPicks.Size = new System.Drawing.Size(50, 20);
            this.lblPicks.Text = "5";
            this.lblPicks.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWhen
            // 
            this.lblWhen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblWhen.Location = new System.Drawing.Point(0, 40);
            this.lblWhen.Name = "lblWhen";
            this.lblWhen.Size = new System.Drawing.Size(190, 20);
            this.lblWhen.Text = "Required";
            // 
            // tabInstructions
            // 
            this.tabInstructions.Controls.Add(this.lblInstructions);
            this.tabInstructions.Location = new System.Drawing.Point(0, 0);
            this.tabInstructions.Name = "tabInstructions";
            this.tabInstructions.Size = new System.Drawing.Size(240, 133);
            this.tabInstructions.Text = "Instructions";
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(0, 4);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(240, 129);
            this.lblInstructions.Text = "Instructions";
            // 
            // ActivityDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblWhen);
            this.Controls.Add(this.lblPicks);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlTabs);
            this.Controls.Add(this.pnlHeading);
            this.Name = "ActivityDetail";
            this.Size = new System.Drawing.Size(240, 216);
            this.pnlHeading.ResumeLayout(false);
            this.tabDetail.ResumeLayout(false);
            this.tabDestination.ResumeLayout(false);
            this.tabContents.ResumeLayout(false);
            this.pnlTabs.ResumeLayout(false);
            this.tabInstructions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabPage tabInstructions;
        private System.Windows.Forms.Label lblInstructions;
    }
}
