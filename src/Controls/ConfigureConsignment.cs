/*
 * Hosts a consignment configuration workflow in three layers placed at the same spot: a
 * DeliveryOptions control, a courier panel and a print panel. Which layer shows is set only by
 * toggling the two panels' visibility. Activate stores the consignment and starts DeliveryOptions.
 * When DeliveryOptions raises OnFinished, StartCourierSelection asks the server for a suggested
 * courier and configuration and shows the courier panel. Finish sends the choice to the server
 * and, once it is accepted, prints a label on the print panel. End hides the control and raises
 * Callback, so the owner learns that the workflow is over.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public class ConfigureConsignment : UserControl
    {
        /// <summary>
        /// Signature of Callback, which End invokes with no arguments after the control has been
        /// hidden.
        /// </summary>
        public delegate void ConfigureConsignmentCallback();

        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose disposes only the
        /// controls held in Controls.
        /// </summary>
        private IContainer components = null;
        private DeliveryOptions configOptions;
        private Panel pnlHeading;
        private Panel pnlFooter;
        private Panel pnlCourier;
        private ComboBox cboCourier;
        private Label lblCourier;
        private Button btnFinish;
        private Button btnChange;
        private Label lblWeight;
        private ComboBox cboOption;
        private Label lblOption;
        private Label lblDimensions;
        private TextBox txtQuantity;
        private Panel pnlPrint;
        private Button btnPrintOk;
        private Label lblPrintMessage;

        public ConfigureConsignmentCallback Callback = null;

        /// <summary>
        /// The currently selected Consignment.
        /// </summary>
        private ConsignDto Consignment 
        { 
            get; 
            set; 
        }

        public ConfigureConsignment()
        {
            InitializeComponent();
            // This must come after InitializeComponent because configOptions is created there.
            // Subscribing earlier would dereference null.
            configOptions.OnFinished += new DeliveryOptions.Finished(StartCourierSelection);
        }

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
            this.pnlHeading = new Panel();
            this.pnlFooter = new Panel();
            this.pnlCourier = new Panel();
            this.txtQuantity = new TextBox();
            this.lblDimensions = new Label();
            this.btnFinish = new Button();
            this.btnChange = new Button();
            this.lblWeight = new Label();
            this.cboOption = new ComboBox();
            this.lblOption = new Label();
            this.cboCourier = new ComboBox();
            this.lblCourier = new Label();
            this.configOptions = new DeliveryOptions();
            this.pnlPrint = new Panel();
            this.lblPrintMessage = new Label();
            this.btnPrintOk = new Button();
            this.pnlCourier.SuspendLayout();
            this.pnlPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = Color.Navy;
            this.pnlHeading.Location = new Point(0, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Size = new Size(240, 28);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.DarkGray;
            this.pnlFooter.Location = new Point(0, 192);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(240, 24);
            // 
            // pnlCourier
            // 
            this.pnlCourier.Controls.Add(this.txtQuantity);
            this.pnlCourier.Controls.Add(this.lblDimensions);
            this.pnlCourier.Controls.Add(this.btnFinish);
            this.pnlCourier.Controls.Add(this.btnChange);
            this.pnlCourier.Controls.Add(this.lblWeight);
            this.pnlCourier.Controls.Add(this.cboOption);
            this.pnlCourier.Controls.Add(this.lblOption);
            this.pnlCourier.Controls.Add(this.cboCourier);
            this.pnlCourier.Controls.Add(this.lblCourier);
            this.pnlCourier.Location = new Point(0, 28);
            this.pnlCourier.Name = "pnlCourier";
            this.pnlCourier.Size = new Size(240, 164);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.txtQuantity.Location = new Point(80, 35);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new Size(40, 24);
            this.txtQuantity.TabIndex = 11;
            this.txtQuantity.TextChanged += new EventHandler(this.txtQuantity_TextChanged);
            // 
            // lblDimensions
            // 
            this.lblDimensions.Location = new Point(10, 90);
            this.lblDimensions.Name = "lblDimensions";
            this.lblDimensions.Size = new Size(220, 20);
            this.lblDimensions.Text = "Dimensions";
            // 
            // btnFinish
            // 
            this.btnFinish.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.btnFinish.Location = new Point(125, 130);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new Size(70, 28);
            this.btnFinish.TabIndex = 6;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            // 
            // btnChange
            // 
            this.btnChange.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.btnChange.Location = new Point(38, 130);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(70, 28);
            this.btnChange.TabIndex = 5;
            this.btnChange.Text = "Change";
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new Point(10, 70);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new Size(220, 20);
            this.lblWeight.Text = "Weight";
            // 
            // cboOption
            // 
            this.cboOption.DisplayMember = "DisplayName";
            this.cboOption.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.cboOption.Location = new Point(130, 35);
            this.cboOption.Name = "cboOption";
            this.cboOption.Size = new Size(110, 25);
            this.cboOption.TabIndex = 3;
            this.cboOption.ValueMember = "Id";
            this.cboOption.SelectedIndexChanged += new EventHandler(this.cboOption_SelectedIndexChanged);
            // 
            // lblOption
            // 
            this.lblOption.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.lblOption.Location = new Point(0, 37);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new Size(80, 20);
            this.lblOption.Text = "Quantity";
            this.lblOption.TextAlign = ContentAlignment.TopRight;
            // 
            // cboCourier
            // 
            this.cboCourier.DisplayMember = "DisplayName";
            this.cboCourier.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.cboCourier.Location = new Point(80, 4);
            this.cboCourier.Name = "cboCourier";
            this.cboCourier.Size = new Size(160, 25);
            this.cboCourier.TabIndex = 1;
            this.cboCourier.ValueMember = "Id";
            this.cboCourier.SelectedIndexChanged += new EventHandler(this.cboCourier_SelectedIndexChanged);
            // 
            // lblCourier
            // 
            this.lblCourier.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.lblCourier.Location = new Point(0, 6);
            this.lblCourier.Name = "lblCourier";
            this.lblCourier.Size = new Size(80, 20);
            this.lblCourier.Text = "Courier";
            this.lblCourier.TextAlign = ContentAlignment.TopRight;
            // 
            // configOptions
            // 
            this.configOptions.Location = new Point(0, 28);
            this.configOptions.Name = "configOptions";
            this.configOptions.Size = new Size(240, 164);
            this.configOptions.TabIndex = 0;
            // 
            // pnlPrint
            // 
            this.pnlPrint.Controls.Add(this.lblPrintMessage);
            this.pnlPrint.Controls.Add(this.btnPrintOk);
            this.pnlPrint.Location = new Point(0, 28);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new Size(240, 164);
            // 
            // lblPrintMessage
            // 
            this.lblPrintMessage.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblPrintMessage.Location = new Point(10, 10);
            this.lblPrintMessage.Name = "lblPrintMessage";
            this.lblPrintMessage.Size = new Size(220, 112);
            this.lblPrintMessage.Text = "Message";
            this.lblPrintMessage.TextAlign = ContentAlignment.TopRight;
            // 
            // btnPrintOk
            // 
            this.btnPrintOk.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.btnPrintOk.Location = new Point(90, 130);
            this.btnPrintOk.Name = "btnPrintOk";
            this.btnPrintOk.Size = new Size(60, 28);
            this.btnPrintOk.TabIndex = 0;
            this.btnPrintOk.Text = "OK";
            this.btnPrintOk.Click += new EventHandler(this.btnPrintOk_Click);
            // 
            // ConfigureConsignment
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlPrint);
            this.Controls.Add(this.pnlCourier);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeading);
            this.Controls.Add(this.configOptions);
            this.Name = "ConfigureConsignment";
            this.Size = new Size(240, 216);
            this.pnlCourier.ResumeLayout(false);
            this.pnlPrint.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hiding the courier panel uncovers the DeliveryOptions control beneath it, so the weight
        /// and dimensions can be entered again.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            pnlCourier.Visible = false;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // The server treats null as a hard failure, an empty string as success, and any other
            // text as a warning that needs confirmation. The first call passes true as its last
            // argument, and the confirmed retry passes false.
            Gun.Working("Configuring Consignment");

            int courierId = Convert.ToInt32(cboCourier.SelectedValue);
            int selectionId = Convert.ToInt32(cboOption.SelectedValue);
            // Finish is enabled only while FinishButtonStatus accepts the quantity text, so this
            // parse matches that check.
            int quantity = int.Parse(txtQuantity.Text);

            string err = Server.ConfigureConsignment(Consignment.Id, Gun.UserId,
               courierId, selectionId, configOptions.Weight,
               configOptions.PackageLength, configOptions.PackageWidth,
               configOptions.PackageHeight, quantity, true);

            Gun.Finished();

            if (err == null)
            {
                MessageBox.Show("The consignment could not be configured!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else if (err == string.Empty)
            {
                Gun.Working("Printing delivery label");
                bool result = PrintLabel();
                Gun.Finished();

                if (result)
                {
                    End();
                }
            }
            else
            {
                // Button2, which is Cancel, is the default, so accepting the warning takes a
                // deliberate OK.
                DialogResult result = MessageBox.Show(err + " Press OK if the selection is correct.", "Warning", 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.OK)
                {
                    Gun.Working("Configuring Consignment");
                    // The same values are resent with the final flag set to false. Only null is
                    // treated as an error here; any other reply leads on to printing.
                    err = Server.ConfigureConsignment(Consignment.Id, Gun.UserId,
                        courierId, selectionId, configOptions.Weight,
                        configOptions.PackageLength, configOptions.PackageWidth,
                        configOptions.PackageHeight, quantity, false);
                    Gun.Finished();

                    if (err == null)
                    {
                        MessageBox.Show("The consignment could not be configured!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        Gun.Working("Printing Delivery label");
                        bool success = PrintLabel();
                        Gun.Finished();

                        if (success)
                        {
                            End();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The OK button on the print panel closes the workflow and notifies the owner.
        /// </summary>
        private void btnPrintOk_Click(object sender, EventArgs e)
        {
            End();
        }

        private void cboCourier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the chosen item's Id because ValueMember is "Id".
            int courierId = Convert.ToInt32(cboCourier.SelectedValue);
            SelectionDto[] options = Server.GetCourierConfigurations(courierId);

            cboOption.DataSource = options;
            cboOption.DisplayMember = "DisplayName";
            // This tries to select the configuration whose Id is 0. Any selection change also
            // triggers cboOption_SelectedIndexChanged.
            cboOption.SelectedValue = 0;

            btnFinish.Enabled = FinishButtonStatus();
        }

        private void cboOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnFinish.Enabled = FinishButtonStatus();
        }

        private void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            btnFinish.Enabled = FinishButtonStatus();
        }

        /// <summary>
        /// Resets the visible layers so that only DeliveryOptions shows. Clearing the quantity
        /// makes FinishButtonStatus fail, which disables Finish until a number is typed.
        /// </summary>
        public void Activate(ConsignDto consignment)
        {
            Consignment = consignment;

            pnlCourier.Visible = false;
            pnlPrint.Visible = false;
            txtQuantity.Text = string.Empty;
            btnFinish.Enabled = FinishButtonStatus();

            configOptions.SetConsignment(consignment);
            configOptions.StartScanning();

            // If Reset fails, scanning is stopped again, the back-menu callback is not pushed and
            // the control stays hidden.
            if (configOptions.Reset() == false)
            {
                configOptions.StopScanning();
                return;
            }

            // While the control is active, the back menu runs Deactivate. Deactivate pops this
            // entry again, so pushes and pops stay paired.
            Gun.PushBackMenuCallback(new Gun.BackMenuDelegate(Deactivate));

            Show();
            BringToFront();
        }

        public void Deactivate()
        {
            configOptions.StopScanning();
            Gun.PopBackMenuCallback();

            SendToBack();
            Hide();
        }

        /// <summary>
        /// Deactivate runs before Callback, so the owner sees this control already hidden and its
        /// back-menu entry removed.
        /// </summary>
        public void End()
        {
            Deactivate();

            if (Callback != null)
            {
                Callback();
            }
        }

        /// <summary>
        /// Gets whether the Finish Button should be enabled.
        /// </summary>
        private bool FinishButtonStatus()
        {
            // int.Parse throws on empty, non-numeric or out-of-range text, and calling ToString on
            // a null SelectedValue throws too. Any exception means false. For example, "3" passes,
            // while "" or "2.5" fail. Any integer passes, including 0 and negative values.
            try
            {
                int.Parse(cboOption.SelectedValue.ToString());
                int.Parse(txtQuantity.Text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool PrintLabel()
        {
            // The panel is shown before the server call so that each message set below is visible
            // on top of the other layers.
            pnlPrint.Visible = true;

            PrintDeliveryLabelResult result = null;
            // Without a consignment, result stays null and the "no response" message is shown.
            if (Consignment != null)
            {
                result = Server.PrintConsignmentLabel(Consignment.Id);
            }

            if (result == null)
            {
                lblPrintMessage.Text = "Could not get response back from server...";
                return false;
            }

            bool ret = false;

            switch (result.Response)
            {
                // A label that was already printed gets the same message as a fresh print.
                case PrintLabelResponse.LabelAlreadyPrinted:
                case PrintLabelResponse.Success:
                    {
                        lblPrintMessage.Text = string.Format("A label for consignment '{0}' has been successfully printed off!", result.ConsignmentReference);
                        break;
                    }

                case PrintLabelResponse.NoLabelRequiredForThisPickType:
                    {
                        lblPrintMessage.Text = "No label is required for this pick type!";
                        break;
                    }

                case PrintLabelResponse.NoCourierForThisWeight:
                    {
                        lblPrintMessage.Text = "For this weight there is currently no courier that supports automatic label printing.";
                        break;
                    }

                case PrintLabelResponse.PrintingRequested:
                    {
                        lblPrintMessage.Text = "An email request for label printing has been sent to the management team.";
                        break;
                    }

                default:
                    {
                        // The {0} placeholder formats the enum value, so the response name appears
                        // in the message.
                        lblPrintMessage.Text = string.Format("The following error occurred when attempting to print the label: {0}. " +
                            "To print a label you will need to go to the TNT machine.", result.Response);
                        break;
                    }
            }

            return ret;
        }

        /// <summary>
        /// Gets a suggestion for the courier configuration depending on the weight and dimensions.
        /// </summary>
        public void StartCourierSelection()
        {
            Gun.Working("Choosing courier");

            SelectionDto[] couriers;
            SelectionDto[] configurations;

            int selectedCourier;
            int selectedConfiguration;
            string reason;

            bool ok = Server.SuggestedConsignmentCourier(Consignment.Id,
                configOptions.Weight, configOptions.PackageLength,
                configOptions.PackageWidth, configOptions.PackageHeight,
                out couriers, out configurations, out selectedCourier, 
                out selectedConfiguration, out reason);

            // Missing configurations are treated as failure even when the server returned true,
            // and the server's reason is shown.
            if (configurations == null)
            {
                MessageBox.Show(reason, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ok = false;
            }

            if (!ok)
            {
                // Finished is called on this early exit as well as at the end, so the working
                // indicator is always cleared.
                Gun.Finished();
                return;
            }
            
            // F1 gives one decimal place, so a weight of 3 shows as "3.0 kg" and 12.5 shows as
            // "12.5 kg".
            lblWeight.Text = string.Format("Weight: {0:F1} kg", configOptions.Weight);
            lblDimensions.Text = string.Format("Dimensions: {0}x{1}x{2} cm", configOptions.PackageLength, 
                configOptions.PackageWidth, configOptions.PackageHeight);

            pnlCourier.Visible = true;
            // The handler is detached while the courier list is bound. Otherwise binding would
            // call GetCourierConfigurations and replace the suggested configuration list and
            // selection. Removing a new delegate instance works because delegates compare equal by
            // target and method.
            cboCourier.SelectedIndexChanged -= new EventHandler(cboCourier_SelectedIndexChanged);
            cboCourier.DataSource = couriers;
            cboCourier.SelectedValue = selectedCourier;
            cboOption.DataSource = configurations;
            cboOption.SelectedValue = selectedConfiguration;
            btnFinish.Enabled = FinishButtonStatus();
            // The handler is reattached so that later courier changes made by the user reload the
            // configuration options.
            cboCourier.SelectedIndexChanged += new EventHandler(cboCourier_SelectedIndexChanged);

            Gun.Finished();
        }
    }
}
