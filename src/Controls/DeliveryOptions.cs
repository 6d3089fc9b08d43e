/*
 * A two-step WinForms control for entering a package's weight, dimensions and, for picks, quantity
 * and package type, then completing the pick on the server and printing a delivery label. SetPick
 * or SetConsignment picks the mode, and Reset refills or clears the inputs, so a caller sets the
 * mode before calling Reset. Every input change re-runs validation to enable Finish, and a barcode
 * scan can fill the dimensions. Finish sends the values to Server.CompletePicking and switches to
 * the result panel, where PrintLabel reports the outcome. OnFinished is raised when the work ends,
 * through PrintLabel, the Ok button, or directly in consignment mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public partial class DeliveryOptions : UserControl
    {
        #region Events

        public delegate void Finished();
        /// <summary>
        /// Backing delegate for OnFinished. It is invoked directly wherever the control signals
        /// completion, and stays null until a handler subscribes.
        /// </summary>
        private Finished _finished;
        public event Finished OnFinished
        {
            // Synchronized locks on the control instance, so adding and removing handlers from
            // different threads cannot interleave on the delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _finished += value; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _finished -= value; }
        }

        #endregion Events

        #region Public Properties

        public decimal Weight
        {
            // Parses the raw text with no fallback, so it throws on empty or invalid input;
            // callers read it only after InformationIsComplete has accepted the box.
            get { return decimal.Parse(txtWeight.Text); }
        }

        public int PackageLength
        {
            get { return int.Parse(txtLength.Text); }
        }

        public int PackageWidth
        {
            get { return int.Parse(txtWidth.Text); }
        }

        public int PackageHeight
        {
            get { return int.Parse(txtHeight.Text); }
        }

        public int Quantity
        {
            get { return int.Parse(txtQuantity.Text); }
        }

        /// <summary>
        /// Maps the combo box's displayed text to a PackageType; any text not matched by a case,
        /// including an empty selection, falls back to Box.
        /// </summary>
        public PackageType PackType
        {
            get
            {
                switch (cboPackageType.Text)
                {
                    case "Box": return PackageType.Box;
                    case "Pallet": return PackageType.Pallet;
                    case "Envelope": return PackageType.Envelope;
                    case "Tube": return PackageType.Tube;
                }

                return PackageType.Box;
            }
        }

        #endregion Public Properties

        #region Private Properties

        private bool LabelRequired { get; set; }
        private PickDto PickList { get; set; }
        private ConsignDto Consignment { get; set; }
        /// <summary>
        /// Package dimensions keyed by package Id. They are fetched by the first successful scan
        /// and reused for later scans.
        /// </summary>
        private Dictionary<int, PackageDimensionDTO> Dimensions { get; set; }

        #endregion Private Properties

        #region Initialization

        public DeliveryOptions()
        {
            // The designer wires the TextChanged handlers here, so the text cleared by Reset
            // already runs CheckInputs.
            InitializeComponent();
            // With no pick or consignment set yet, Reset skips both server lookups, clears every
            // input and shows the input panel.
            Reset();
        }

        #endregion Initialization

        #region Button Event Handlers

        /// <summary>
        /// Raised by the Finish button, which has the text "Configure" in consignment mode. A pick
        /// is completed on the server; a consignment only raises OnFinished. SetPick and
        /// SetConsignment each clear the other, so at most one branch runs.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (PickList != null)
            {
                Gun.Working("Completing pick");

                string error;
                // Reading the properties parses every box, which relies on CheckInputs having
                // enabled Finish only for valid text.
                var result = Server.CompletePicking(this.PickList.ActivityId, Gun.UserId, this.PackType, this.Weight, this.PackageLength, this.PackageWidth, this.PackageHeight, this.Quantity, out error);

                if (result.HasValue && result.Value)
                {
                    pnlStepOne.Visible = false;
                    pnlResult.Visible = true;

                    // A locker delivery clears LabelRequired, so the following PrintLabel call
                    // skips printing, shows the input panel and raises OnFinished. A message
                    // returned with the success is shown first.
                    if (PickList.TypeId == PickListType.LockerDelivery)
                    {
                        if (!string.IsNullOrEmpty(error))
                            MessageBox.Show(error, "Consignment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        LabelRequired = false;
                    }

                    Gun.Working("Printing delivery label");
                    PrintLabel();
                }
                else
                {
                    lblResult.Text = string.IsNullOrEmpty(error) ? "There was an error when trying to complete the pick." : error;
                    btnOk.Visible = false;
                    btnRetry.Visible = true;

                    // If error is null, the concatenation still yields just the contact line for
                    // the message box.
                    error += "\r\nPlease contact IT.";

                    MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // Runs after either outcome, so the busy indicator started above is always ended.
                Gun.Finished();
            }

            // A pick never reaches this call because SetPick nulls Consignment; picks raise
            // OnFinished through PrintLabel or the Ok button instead.
            if ((Consignment != null) && (_finished != null))
            {
                _finished();
            }
        }

        /// <summary>
        /// Only re-attempts label printing; the pick completed earlier is not sent again.
        /// </summary>
        private void btnRetry_Click(object sender, EventArgs e)
        {
            PrintLabel();
        }

        #endregion Button Event Handlers

        #region Input Panel Event Handlers

        private void cboPackageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        private void txtLength_TextChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        private void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        private void txtHeight_TextChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        private void txtWeight_TextChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            CheckInputs();
        }

        #endregion Input Panel Event Handlers

        #region Input Panel Methods

        /// <summary>
        /// Any exception from validation disables Finish rather than escaping into the event
        /// handler.
        /// </summary>
        private void CheckInputs()
        {
            try
            {
                btnFinish.Enabled = InformationIsComplete();
            }
            catch (Exception)
            {
                btnFinish.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the boxes in order and stops at the first failure, so boxes after an invalid one
        /// keep their previous colour until they are checked again. Quantity and package type are
        /// required only when no consignment is set, matching SetConsignment hiding those controls.
        /// Weight accepts decimals; the dimensions and quantity must be whole numbers.
        /// </summary>
        private bool InformationIsComplete()
        {
            if (this.Consignment == null)
            {
                if (!IsTextBoxContentValid(txtQuantity, false))
                {
                    return false;
                }
            }
            if (!IsTextBoxContentValid(txtWeight, true))
            {
                return false;
            }

            if (!IsTextBoxContentValid(txtLength, false))
            {
                return false;
            }

            if (!IsTextBoxContentValid(txtWidth, false))
            {
                return false;
            }

            if (!IsTextBoxContentValid(txtHeight, false))
            {
                return false;
            }

            if (this.Consignment == null)
            {
                if (cboPackageType.SelectedItem == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Besides returning the result, it colours the box red or black as a side effect. A
        /// failure is logged with the current user id and counts as invalid.
        /// </summary>
        private bool IsTextBoxContentValid(TextBox box, bool allowDecimal)
        {
            try
            {
                // Numbers must be positive and have no leading zero. With decimals, "12.5", "3" and
                // "0.5" pass, but "0", "0.0", ".5" and "012" fail. Whole numbers accept "1" and
                // reject "0" and "1.0".
                var regex = new System.Text.RegularExpressions.Regex(allowDecimal ? @"^([1-9]\d*(\.\d+)?|0\.\d*[1-9]\d*)$" : @"^[1-9]\d*$");
                var match = regex.Match(box.Text);

                box.ForeColor = (match.Success) ? Color.Black : Color.Red;

                return match.Success;
            }
            catch (Exception ex)
            {
                Logging.SaveException(ex, "Error analysing text validity!", Gun.UserId.ToString());
                return false;
            }
        }

        #endregion Input Panel Methods

        #region Result Panel Methods

        /// <summary>
        /// Tries server suggestions first, for the pick and then for the consignment. When a
        /// suggestion has a Frequency above zero, the boxes are filled and the method returns early
        /// without touching panel visibility or the result text. A zero field becomes an empty box,
        /// so a suggestion with Weight 0 leaves Weight blank and Finish disabled. A null suggestion
        /// returns false and changes nothing. Otherwise it clears every input, shows the input
        /// panel and returns true.
        /// </summary>
        public bool Reset()
        {
            if (PickList != null)
            {
                var suggestion = Server.SuggestedPickDimensions(PickList.ActivityId);

                if (suggestion == null)
                    return false;

                if (suggestion.Frequency > 0)
                {
                    txtWeight.Text = (suggestion.Weight == 0m) ? string.Empty : suggestion.Weight.ToString();
                    txtLength.Text = (suggestion.Length == 0) ? string.Empty : suggestion.Length.ToString();
                    txtWidth.Text = (suggestion.Width == 0) ? string.Empty : suggestion.Width.ToString();
                    txtHeight.Text = (suggestion.Height == 0) ? string.Empty : suggestion.Height.ToString();
                    txtQuantity.Text = (suggestion.Quantity == 0) ? string.Empty : suggestion.Quantity.ToString();
                    return true;
                }
            }

            if (Consignment != null)
            {
                var suggestion = Server.SuggestedConsignmentDimensions(Consignment.Id);

                if (suggestion == null)
                    return false;

                if (suggestion.Frequency > 0)
                {
                    txtWeight.Text = (suggestion.Weight == 0m) ? string.Empty : suggestion.Weight.ToString();
                    txtLength.Text = (suggestion.Length == 0) ? string.Empty : suggestion.Length.ToString();
                    txtWidth.Text = (suggestion.Width == 0) ? string.Empty : suggestion.Width.ToString();
                    txtHeight.Text = (suggestion.Height == 0) ? string.Empty : suggestion.Height.ToString();
                    txtQuantity.Text = (suggestion.Quantity == 0) ? string.Empty : suggestion.Quantity.ToString();
                    return true;
                }
            }


            pnlStepOne.Visible = true;
            pnlResult.Visible = false;

            cboPackageType.SelectedItem = null;
            txtQuantity.Text = string.Empty;
            txtWeight.Text = string.Empty;
            txtLength.Text = string.Empty;
            txtWidth.Text = string.Empty;
            txtHeight.Text = string.Empty;

            lblResult.Text = "Waiting for result from server...";

            return true;
        }

        #endregion Result Panel Methods

        #region Scanner Methods

        /// <summary>
        /// Accepts only barcodes starting with "PCK+"; the rest is parsed as the package Id, so
        /// "PCK+17" looks up package 17. A non-numeric remainder throws and is logged by the catch.
        /// </summary>
        private void ScannerCallback(string barcode)
        {
            try
            {
                if (!barcode.StartsWith("PCK+"))
                {
                    MessageBox.Show("The barcode is not for a package!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                int packageId = int.Parse(barcode.Substring(4));

                // Loaded lazily on first scan. If the server returns null, Dimensions stays null,
                // so the next scan tries again.
                if (Dimensions == null)
                {
                    Gun.Working("Getting package info");
                    var packageDimensions = Server.GetPackageDimensions();

                    if (packageDimensions == null)
                    {
                        Gun.Finished();
                        return;
                    }

                    Dimensions = new Dictionary<int, PackageDimensionDTO>();

                    foreach (var packageDimension in packageDimensions)
                    {
                        // Add throws on a repeated Id; the catch below logs that and ends the busy
                        // indicator.
                        Dimensions.Add(packageDimension.Id, packageDimension);
                    }

                    Gun.Finished();
                }

                if (!Dimensions.ContainsKey(packageId))
                {
                    MessageBox.Show("The package scanned is not in use!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Setting each box fires TextChanged, so validation and the Finish button update
                // on their own.
                txtLength.Text = Dimensions[packageId].Length.ToString();
                txtWidth.Text = Dimensions[packageId].Width.ToString();
                txtHeight.Text = Dimensions[packageId].Height.ToString();
                // SelectedValue is compared with the combo box's ValueMember ("Id"), so this
                // depends on the data source loaded by SetPick.
                cboPackageType.SelectedValue = Dimensions[packageId].TypeId;
            }
            catch (Exception ex)
            {
                Gun.Finished();
                Logging.SaveException(ex, "Error processing packaging barcode", Gun.UserId.ToString());
            }

        }

        #endregion Scanner Methods

        #region Public Methods

        /// <summary>
        /// Switches to consignment mode: any pick is dropped, no label is printed, and the quantity
        /// and package type controls are hidden because validation skips them.
        /// </summary>
        public void SetConsignment(ConsignDto consignment)
        {
            this.Consignment = consignment;
            this.PickList = null;
            this.LabelRequired = false;

            btnFinish.Text = "Configure";

            lblQuantity.Visible = false;
            txtQuantity.Visible = false;
            cboPackageType.Visible = false;
        }

        /// <summary>
        /// Switches to pick mode and reloads the package configurations from the server. The
        /// selection is cleared, so the user must choose a type before Finish is enabled.
        /// </summary>
        public void SetPick(PickDto pick, bool labelRequired)
        {
            this.Consignment = null;
            this.PickList = pick;
            this.LabelRequired = labelRequired;

            btnFinish.Text = "Finish";

            lblQuantity.Visible = true;
            txtQuantity.Visible = true;
            cboPackageType.Visible = true;

            cboPackageType.DataSource = Server.GetPickPackageConfigurations();
            cboPackageType.SelectedItem = null;
        }

        public void StartScanning()
        {
            // The scanner then sends each barcode to ScannerCallback until StopScanning is called.
            if (Gun.ScannerIsAvailable)
            {
                Gun.BarcodeScannedCallback = ScannerCallback;
                Gun.EnableBarcodeScanner();
            }
        }

        public void StopScanning()
        {
            if (Gun.ScannerIsAvailable)
            {
                // The scanner is disabled before its callback is cleared.
                Gun.DisableBarcodeScanner();
                Gun.BarcodeScannedCallback = null;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// When no label is needed, it returns to the input panel and raises OnFinished
        /// immediately. Otherwise a null result, including when no pick is set, shows the Retry
        /// button. Every response the server does give shows Ok and hides Retry, with a message for
        /// that response.
        /// </summary>
        private void PrintLabel()
        {
            if (LabelRequired == false)
            {
                pnlStepOne.Visible = true;

                if (_finished != null)
                {
                    _finished();
                }
                
                return;
            }

            PrintDeliveryLabelResult result = null;
                    
            if (PickList != null)
            {
                result = Server.PrintDeliveryLabel(PickList.ActivityId);
            }
            
            if (result == null)
            {
                lblResult.Text = "Could not get response back from server...";
                btnOk.Visible = false;
                btnRetry.Visible = true;
                return;
            }

            switch (result.Response)
            {
                case PrintLabelResponse.Success:
                case PrintLabelResponse.LabelAlreadyPrinted:
                    lblResult.Text = string.Format("A label for consignment '{0}' has been successfully printed off!", result.ConsignmentReference);
                    btnOk.Visible = true;
                    btnRetry.Visible = false;
                    break;

                case PrintLabelResponse.NoLabelRequiredForThisPickType:
                    lblResult.Text = "No label is required for this pick type!";
                    btnOk.Visible = true;
                    btnRetry.Visible = false;
                    break;

                case PrintLabelResponse.NoCourierForThisWeight:
                    lblResult.Text = "For this weight there is currently no courier that supports automatic label printing.";
                    btnOk.Visible = true;
                    btnRetry.Visible = false;
                    break;

                default:
                    lblResult.Text = string.Format("The following error occurred when attempting to print the label: {0}. To print a label you will need to go to the TNT machine.", result.Response.ToString());
                    btnOk.Visible = true;
                    btnRetry.Visible = false;
                    break;
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Shows the input panel again and raises OnFinished. The result panel's visibility is left
        /// as it is.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlStepOne.Visible = true;

            if (_finished != null)
            {
                _finished();
            }
        }

        /// <summary>
        /// Both panels are docked to the top and sized to the whole control, so whichever panel is
        /// visible fills it.
        /// </summary>
        private void DeliveryOptions_Resize(object sender, EventArgs e)
        {
            pnlStepOne.Size = this.Size;
            pnlResult.Size = this.Size;
        }
    }
}
