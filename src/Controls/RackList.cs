/*
 * Drives picking one stock item from its rack locations. LoadLocations fills stacked RackLine rows
 * keyed by location id and must run before Activate, which takes over the scanner and back menu.
 * Input opens only after a listed location and the matching stock code are both scanned, in either
 * order; ProcessQuantity then checks the quantity, records it through the server and updates
 * progress. Deactivate hands the scanner back and reports completion if anything was picked.
 */
using System;
using Gunslinger.Vector;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace Gunslinger.Controls
{
    /// <summary>
    /// Taskline for interleaved items in pick
    /// </summary>
    public partial class RackList : UserControl
    {
        /// <summary>
        /// Rows keyed by LocationId as text, rebuilt by each LoadLocations; a duplicate location id
        /// in the stock makes Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, RackLine> _lineDict;
        /// <summary>
        /// Running count picked and count needed for this item; their difference drives the
        /// progress label and the need check.
        /// </summary>
        private int _picked;
        private int _total;
        private PickDto _activity;
        private PickLine _pickLine;
        private RackLine _selectedLine;
        private StockDto _stock;

        /// <summary>
        /// Set once a quantity is recorded, so Deactivate reports the pick line to the task list.
        /// </summary>
        private bool _action;

        /// <summary>
        /// Scan gates: both must be true before EnableInput runs; Activate clears them.
        /// </summary>
        private bool _locationScan;
        private bool _stockCodeScan;


        /// <summary>
        /// Constructs the interleaved line
        /// </summary>
        public RackList()
        {
            InitializeComponent();
            pnlPick.Controls.Clear();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ProcessQuantity();
        }

        private void txtQuantity_KeyUp(object sender, KeyEventArgs e)
        {

            Gun.GunStatus.KeyEntry = e.KeyValue.ToString();

            // Key value 134 or Enter submits the quantity, the same as pressing OK.
            if (e.KeyValue == 134 | e.KeyValue == (int)Keys.Enter)
            {
                ProcessQuantity();
            }
        }

        #region Handle scan

        /// <summary>
        /// Selects function box and activates barcode scanner
        /// </summary>
        public void Activate()
        {
            // Each activation restarts the two-scan sequence and forgets earlier picks for
            // completion reporting.
            _action = false;
            _locationScan = false;
            _stockCodeScan = false;

            // Back now runs Deactivate, which pops this entry again, so pushes and pops stay
            // paired.
            Gun.PushBackMenuCallback(Deactivate);


            // The scanner is disabled while the callback is swapped, then re-enabled so later
            // scans reach BarcodeScanned.
            Gun.DisableBarcodeScanner();
            Gun.BarcodeScannedCallback = BarcodeScanned;
            Gun.EnableBarcodeScanner();
            Show();
            BringToFront();
            var sdb = new ScanDialogBox();
            sdb.Activate(_stock.StockCode);
        }

        /// <summary>
        /// Deselects function box and restores the back menu
        /// </summary>
        private void Deactivate()
        {
            // Input is cleared and locked so a later Activate starts with no pending quantity.
            txtQuantity.Text = "";
            btnOK.Enabled = false;
            txtQuantity.Enabled = false;

            if (_action)
            {
                Gun.TaskList.PickComplete(_pickLine);
            }

            // reset back menu and give the pick list its scanner back
            Gun.PopBackMenuCallback();
            // Scanning returns to the task list's handler, undoing the swap made in Activate.
            Gun.BarcodeScannedCallback = Gun.TaskList.BarcodeScanned;

            // remove display
            SendToBack();
            Hide();
        }

        /// <summary>
        /// Handles the events for barcode input
        /// </summary>
        /// <param name="code"></param>
        private void BarcodeScanned(string code)
        {
            // add the log information
            Gun.GunStatus.Barcode = code;

            // Gun.Scan resolves the code to a LocationDto, a StockDto array or something else;
            // other results are ignored.
            var item = Gun.Scan(code);
            if (item is LocationDto)
            {
                var location = (LocationDto) item;
                

                // remove select from existing
                if (_selectedLine != null) _selectedLine.Unselect();

                // select
                _locationScan = true;
                // Only a location in this item's list can be selected; otherwise the location gate
                // closes again.
                if (_lineDict.ContainsKey(location.LocationId.ToString()))
                {
                    SelectLine(location.LocationId.ToString());
                }
                else if (_lineDict.ContainsKey(location.ToString()))
                {
                    SelectLine(location.LocationId.ToString());
                }
                else
                {
                    _locationScan = false;
                }
            }
            // Once the stock code has matched, later stock scans are skipped; only the array's
            // first element is compared with the loaded stock.
            if (item is StockDto[] && !_stockCodeScan)
            {
                var stocks = (StockDto[]) item;
                if (_stock.StockId == stocks[0].StockId)
                {
                    _stockCodeScan = true;
                    // Location scanned first: this stock scan completes the pair, so input opens
                    // now.
                    if (_locationScan)
                    {
                        EnableInput();
                    }
                }
                else
                {
                    MessageBox.Show("Not a valid stock code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                }

            }

        }

        private void SelectLine(string code)
        {
            // A row is selectable only while it holds stock and the item still needs picking.
            // Example: a location quantity of 0, or 10 picked of 10, closes the location gate and
            // locks input.
            if (_lineDict[code].RackLocation.Quantity > 0 && _picked < _total)
            {
                _selectedLine = _lineDict[code];
                _selectedLine.Select();
                // Stock scanned first: the location scan completes the pair here.
                if (_locationScan & _stockCodeScan)
                {
                    EnableInput();
                }
            }
            else
            {
                // An empty location or a finished item selects nothing, so input stays off.
                _locationScan = false;
                DisableInput();
            }
        }


        /// <summary>
        /// Disables input from keypad
        /// </summary>
        private void DisableInput()
        {
            txtQuantity.Enabled = false;
            txtQuantity.BackColor = Color.LightSteelBlue;
            btnOK.Enabled = false;
            btnOK.BackColor = Color.LightSteelBlue;

        }

        /// <summary>
        /// Enables the keypad
        /// </summary>
        private void EnableInput()
        {
            txtQuantity.Enabled = true;
            txtQuantity.BackColor = Color.White;
            btnOK.Enabled = true;
            btnOK.BackColor = Color.LightGray;
            txtQuantity.Focus();
        }

        #endregion

        /// <summary>
        /// Loads the rack locations of the stock item
        /// </summary>
        public void LoadLocations(StockDto stock, PickLine pickLine, PickDto activity)
        {
            _stock = stock;
            // Counts come from the stock record, so progress starts from any amount already
            // processed.
            _picked = stock.Processed;
            _total = stock.Needed;
            _pickLine = pickLine;
            _activity = activity;
            _lineDict = new Dictionary<string, RackLine>();
            lblStockCode.Text = stock.StockCode;
            lblDescription.Text = " " + stock.Description;
            
            // load
            pnlPick.Controls.Clear();
            _lineDict.Clear();

            var pos = 0;
            foreach (var location in stock.Locations)
            {
                // Rows stack top to bottom by each row's own height. Example: with rows of height
                // h, the third sits at 2h.
                var rackLine = new RackLine {Top = pos};
                pos += rackLine.Height;
                pnlPick.Controls.Add(rackLine);
                _lineDict.Add(location.LocationId.ToString(), rackLine);
                rackLine.LoadLocation(location,0);
                rackLine.StockId = stock.StockId;
                rackLine.Show();
            }
            Progress();

        }

        /// <summary>
        /// Checks run in order: empty text, parse, above zero, server availability, remaining need,
        /// then the server records the pick. A value that is not numeric or overflows int fails
        /// int.Parse and is rejected.
        /// </summary>
        private void ProcessQuantity()
        {
            if (txtQuantity.Text == "")
            {
                MessageBox.Show("Enter a number!");
                txtQuantity.Focus();
                return;
            }

            // convert to a known integer
            int quantity;
            try
            {
                quantity = int.Parse(txtQuantity.Text);
            }
            catch
            {
                MessageBox.Show("Enter a number!");
                txtQuantity.Focus();
                return;
            }

            // Nothing or less is no pick.
            if (quantity <= 0)
            {
                MessageBox.Show("Enter a number above 0!");
                txtQuantity.Focus();
                return;
            }

            // validate against server estimate of available to pick
            var available = Server.AvailableToPickInLocation(
                _selectedLine.StockId,
                _selectedLine.RackLocation.LocationId);
            // With no figure from the server the pick is refused outright, without refocusing the
            // box.
            if (available == null)
            {
                MessageBox.Show("Unable to confirm stock level!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // loaded data
            if (quantity > available && available != null)
            {
                // The row's quantity is reset to the server figure before the message. Example:
                // available 5, entered 8: the row is reset to 5 and the pick refused.
                _selectedLine.ResetQuantity((int) available);
                MessageBox.Show(string.Format("Only {0} are available in the location!",
                    _selectedLine.RackLocation.Quantity));
                txtQuantity.Focus();
                return;
            }

            // check qty < needed
            var needOnSite = _total - _picked;
            // Example: total 10 and picked 7 give 3 needed; entering 4 is refused, 3 goes through.
            if (quantity > needOnSite)
            {
                MessageBox.Show(string.Format("Only {0} needed to complete!", needOnSite));
                txtQuantity.Focus();
                return;
            }

            Gun.Working("Working");

            // process details
            var locationId = _selectedLine.RackLocation.LocationId;
            var stockId = _selectedLine.StockId;

            // The server gets the counts before this pick along with the new quantity; a false
            // result shows the error message and changes nothing locally.
            var processed = Server.ProcessPickItem(
                _activity.ActivityId,
                locationId,
                stockId,
                _total,
                _picked,
                quantity);

            if (processed)
            {
                // select
                _selectedLine.Unselect();
                // The row and the counts change only after the server accepts, so a refused pick
                // leaves the screen as it was.
                _selectedLine.Pick(quantity);
                _selectedLine = null;
                // update screen
                txtQuantity.Text = "";
                txtQuantity.Enabled = false;
                _stock.Processed += quantity;
                _picked += quantity;
                Progress();
                DisableInput();
                _action = true;
                _stock.Processed = _picked;

                // Reaching the exact total reports completion at once, without waiting for
                // Deactivate.
                if (_picked == _total)
                {
                    Gun.TaskList.PickComplete(_pickLine);
                }
                _action = true;
                _stock.Processed = _picked;
            }
            else
            {
                MessageBox.Show("There was a error, most likely that stock has already been picked!", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            }
            Gun.Finished();

        }



        private void Progress()
        {
            // Colour checks run in order and the last match wins: green when done, yellow while
            // some remain, red when nothing is picked. Example: total 10 gives red at 0 picked,
            // yellow at 4, green at 10.
            lblProgress.Text = string.Format("{0} ", _total - _picked);
            lblProgress.ForeColor = Color.LightGreen;
            if (_picked < _total) lblProgress.ForeColor = Color.Yellow;
            if (_picked == 0) lblProgress.ForeColor = Color.Red;

        }
    }
}
