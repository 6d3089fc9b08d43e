/*
 * Moves a quantity of one stock item between two warehouse locations on a handheld screen, either
 * as a free movement or as one line of a pick. An Activate overload sets the mode and calls Start,
 * which routes barcode scans here and pushes Deactivate as the Back action; LoadStock then lists
 * the item's locations as RackLines. Scans and typed codes go through ProcessItem, which fills
 * _from and _into, and UpdateInput enables Move only once the item, source and target are all set.
 * btnMove_Click checks the quantity, calls the server method that matches the pick type and logs
 * history. It then either reloads the item or updates the pick's counts locally until the line is
 * done.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    /// <summary>
    /// Screen that moves a quantity of a stock item from one location into another. Activate()
    /// is a free movement; Activate(stock, pick, line) moves an item of a put-away (from goods-in),
    /// a van return (into the returns location) or a cancelled pick.
    /// </summary>
    public class StockMovement : UserControl
    {
        /// <summary>
        /// The item being moved; while it is null, ProcessItem ignores scanned locations and Move
        /// stays disabled.
        /// </summary>
        private StockDto _stock;
        /// <summary>
        /// Null for a free movement. When set, its TypeId picks the server call in btnMove_Click,
        /// LoadStock lists the item's own locations, and scans of other stock items are refused.
        /// </summary>
        private PickDto _pick;
        /// <summary>
        /// Non-null only for a pick's item; Deactivate uses it to decide whether control goes back
        /// to the task list.
        /// </summary>
        private PickLine _pickLine;
        /// <summary>
        /// When chosen from the list, this is the same object a RackLine holds, so after a move its
        /// lowered Quantity can be matched to that RackLine by reference.
        /// </summary>
        private LocationDto _from;
        private LocationDto _into;

        /// <summary>
        /// Set once a quantity of a pick's item is moved, so Back reports the line to the task list.
        /// </summary>
        private bool _action;

        /// <summary>
        /// Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;

        #region Form Items

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Button btnStock;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Panel pnlLocations;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Button btnInto;
        private System.Windows.Forms.Label lblInto;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Button btnMove;
        private ManualInput stockManual;
        private ManualInput locationManual;

        #endregion

        public StockMovement()
        {
            InitializeComponent();
        }

        #region Public Functions

        /// <summary>
        /// A free movement: scan or type a stock item, choose one of its locations to move from,
        /// then the location to move into.
        /// </summary>
        public void Activate()
        {
            // Clearing the pick fields makes LoadStock ask the server for locations and makes
            // Deactivate take the free-movement path.
            _pick = null;
            _pickLine = null;
            lblHeading.Text = "Stock Movement";
            // Only a free movement lets the user type a stock code; a pick's item is fixed.
            btnStock.Enabled = true;
            // Start must run first because it resets _action and wires the scanner and Back;
            // LoadStock(null) then clears any item left from an earlier use.
            Start();
            LoadStock(null);
            Gun.Finished();
        }

        /// <summary>
        /// An item of a put-away, a van return or a cancelled pick. Its moves add to
        /// stock.Processed, the object the pick list shows.
        /// </summary>
        public void Activate(StockDto stock, PickDto pick, PickLine line)
        {
            _pick = pick;
            _pickLine = line;
            // Every type other than put-away, cancelled picks included, is headed "Return".
            lblHeading.Text = pick.TypeId == PickListType.PuttingAway ? "Put Away" : "Return";
            btnStock.Enabled = false;
            // _pick is set before LoadStock, so the item's own Locations are listed instead of
            // asking the server.
            Start();
            LoadStock(stock);

            if (pick.TypeId == PickListType.PuttingAway)
            {
                // FindLocation is tried first, so the listed RackLine object becomes _from; a bare
                // record is built from the server's answer only when goods-in is not among the
                // item's locations.
                var goodsIn = Server.GetLocationByType(Gun.WarehouseId, WarehouseLocationType.GoodsIn);
                if (goodsIn != null)
                    SetFrom(FindLocation(goodsIn.WarehouseLocationId) ??
                            new LocationDto { LocationId = goodsIn.WarehouseLocationId, Ref = goodsIn.Ref });
            }
            else if (stock.Locations != null && stock.Locations.Length > 0)
            {
                // Otherwise the first location the item lists is preselected; if it lists none,
                // the user must scan one.
                SetFrom(stock.Locations[0]);
            }

            if (pick.TypeId == PickListType.ReturnFromVan)
            {
                // The returns location comes back as a nullable id; when Gun.GetLocation finds
                // nothing, Ref is filled with the id's text.
                var returns = Server.GetReturnsLocation(Gun.WarehouseId);
                if (returns.HasValue)
                    SetInto(Gun.GetLocation(returns.Value.ToString()) ??
                            new LocationDto { LocationId = returns.Value, Ref = returns.Value.ToString() });
            }
            // Ends the working state that Start began with Gun.Working.
            Gun.Finished();
        }

        #endregion

        #region Private Functions

        private void Start()
        {
            Gun.Working("Loading");
            // Reset on each activation, so Back reports only a line that was moved during this
            // visit.
            _action = false;
            stockManual.btnClickCallback = btnStockVali_Click;
            locationManual.btnClickCallback = btnLocVali_Click;
            stockManual.Hide();
            locationManual.Hide();

            Gun.DisableBarcodeScanner();
            // From here on, scans reach BarcodeScanned until Deactivate routes them elsewhere.
            Gun.BarcodeScannedCallback = BarcodeScanned;
            Gun.EnableBarcodeScanner();

            // Deactivate pops this entry, or PickComplete does once a pick's item is moved.
            Gun.PushBackMenuCallback(Deactivate);
            Gun.GunStatus.Show();
            Show();
            BringToFront();
        }

        private void Deactivate()
        {
            Hide();
            SendToBack();
            // A free movement turns the scanner off and pops its own Back entry.
            if (_pickLine == null)
            {
                Gun.DisableBarcodeScanner();
                Gun.PopBackMenuCallback();
                return;
            }

            // PickComplete pops this screen's Back entry and gives the pick list the scanner.
            if (_action)
            {
                Gun.TaskList.PickComplete(_pickLine);
                return;
            }
            // With nothing moved, the pick list gets the scan callback back but the line is not
            // reported.
            Gun.PopBackMenuCallback();
            Gun.BarcodeScannedCallback = Gun.TaskList.BarcodeScanned;
        }

        private void BarcodeScanned(string code)
        {
            Gun.GunStatus.Barcode = code;
            // Gun.Scan's result is handled the same way as a typed code.
            ProcessItem(Gun.Scan(code));
        }

        private void btnStockVali_Click()
        {
            stockManual.Hide();
            // The typed text goes down the same path as a scan.
            ProcessItem(Gun.ProcessInput(stockManual.TextBoxText, 1));
        }

        private void btnLocVali_Click()
        {
            locationManual.Hide();
            ProcessItem(Gun.ProcessInput(locationManual.TextBoxText, 2));
        }

        /// <summary>
        /// Once an item is shown, a location that holds it chooses where to move from, until one
        /// is chosen; any other location is where to move into. A stock item loads its locations.
        /// </summary>
        private void ProcessItem(object item)
        {
            // Each cast gives null for other types, so anything that is neither a location nor a
            // non-empty stock array ends at the warning.
            var location = item as LocationDto;
            var stocks = item as StockDto[];
            if (location != null)
            {
                // A location scanned before an item is shown is ignored without a message.
                if (_stock == null)
                    return;
                // Example: the item is listed in A1 and B2 and nothing is chosen, so scanning A1
                // sets From. Scanning C3 then sets Into, scanning A1 again does nothing, and
                // scanning B2 sets Into because From is already chosen. A location that is not
                // listed becomes Into even before From is chosen.
                var listed = FindLocation(location.LocationId);
                if (_from == null && listed != null)
                    SetFrom(listed);
                else if (_from == null || _from.LocationId != location.LocationId)
                    SetInto(location);
            }
            else if (stocks != null && stocks.Length > 0)
            {
                // Scanning the item already shown keeps the current choices.
                if (_stock != null && _stock.StockId == stocks[0].StockId)
                    return;
                // A pick's item is fixed, so any other item is refused.
                if (_pick != null)
                    MessageBox.Show("Not a valid stock code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                else
                    LoadStock(stocks[0]);
            }
            else
            {
                MessageBox.Show("Not a valid stockcode or location!", "Warning", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the item and the locations it is in: a pick's own, or the server's for a free
        /// movement. The locations to move from and into are cleared.
        /// </summary>
        private void LoadStock(StockDto stock)
        {
            _stock = stock;
            _from = null;
            _into = null;
            lblFrom.Text = "";
            lblInto.Text = "";
            txtQuantity.Text = "";
            lblCode.Text = stock == null ? "" : stock.StockCode;
            lblDescription.Text = stock == null ? "" : stock.Description;
            pnlLocations.Controls.Clear();
            if (stock == null)
            {
                UpdateInput();
                return;
            }

            // A null result is treated as no locations.
            var locations = _pick == null ? Server.GetStockLocation(stock.StockId, 0) : stock.Locations;
            var pos = 0;
            foreach (var location in locations ?? new LocationDto[0])
            {
                // The lines stack downwards; if each were 20 high, their tops would be 0, 20 and
                // 40.
                var rackLine = new RackLine { Top = pos };
                pos += rackLine.Height;
                pnlLocations.Controls.Add(rackLine);
                rackLine.LoadLocation(location, 0);
                rackLine.StockId = stock.StockId;
            }
            UpdateInput();
        }

        private LocationDto FindLocation(int locationId)
        {
            // Every control in the panel is a RackLine, since LoadStock adds nothing else.
            foreach (RackLine line in pnlLocations.Controls)
                if (line.RackLocation.LocationId == locationId)
                    return line.RackLocation;
            return null;
        }

        private void SetFrom(LocationDto location)
        {
            _from = location;
            // The held quantity is shown beside the ref; calling this again after a move refreshes
            // it.
            lblFrom.Text = string.Format("From {0} ({1})", location.Ref, location.Quantity);
            UpdateInput();
        }

        private void SetInto(LocationDto location)
        {
            _into = location;
            lblInto.Text = location.Ref;
            UpdateInput();
        }

        private void UpdateInput()
        {
            // This runs after every change to the item, From or Into, so Move can be pressed only
            // when all three are chosen.
            var ready = _stock != null && _from != null && _into != null;
            txtQuantity.Enabled = ready;
            btnMove.Enabled = ready;
            if (ready)
                txtQuantity.Focus();
        }

        /// <summary>
        /// The quantity must be a positive number, no more than the location holds and, for a
        /// pick's item, no more than is still to move.
        /// </summary>
        private void btnMove_Click(object sender, EventArgs e)
        {
            int quantity;
            try
            {
                // Empty text, non-digits and values beyond the int range all throw and become 0,
                // which fails the next check.
                quantity = int.Parse(txtQuantity.Text);
            }
            catch
            {
                quantity = 0;
            }
            if (quantity <= 0)
            {
                MessageBox.Show("Enter a number!");
                txtQuantity.Focus();
                return;
            }
            // Example: if From holds 12, entering 15 is refused with "Only 12 are available".
            if (quantity > _from.Quantity)
            {
                MessageBox.Show(string.Format("Only {0} are available in the location!", _from.Quantity));
                txtQuantity.Focus();
                return;
            }
            // Example: Needed 10 and Processed 4 give 6, so a pick move of 7 is refused; a free
            // movement skips this check.
            var expected = _stock.Needed - _stock.Processed;
            if (_pick != null && quantity > expected)
            {
                MessageBox.Show(string.Format("Only {0} needed to complete!", expected));
                txtQuantity.Focus();
                return;
            }

            Gun.Working("Moving stock");
            bool? moved;
            HistoryType history;
            if (_pick == null)
            {
                history = HistoryType.StockMovement;
                // The free call is also given the quantity held at From, as well as the amount
                // moved.
                moved = Server.StockMovement(Gun.UserId, _from.LocationId, _into.LocationId, _stock.StockId,
                    _from.Quantity, quantity);
            }
            else if (_pick.TypeId == PickListType.PuttingAway)
            {
                history = HistoryType.PutAwayMovement;
                moved = Server.ProcessPuttingAway(Gun.UserId, _from.LocationId, _into.LocationId, _stock.StockId,
                    quantity, _pick.ActivityId);
            }
            else if (_pick.TypeId == PickListType.ReturnFromVan)
            {
                history = HistoryType.ReturnMovement;
                moved = Server.ProcessReturns(Gun.UserId, _from.LocationId, _into.LocationId, _stock.StockId,
                    quantity, _pick.ActivityId);
            }
            else
            {
                history = HistoryType.ReturnMovement;
                // Any pick type other than put-away and van return lands here, and this call is
                // also told how many are still to move.
                moved = Server.ProcessReturnMove(Gun.UserId, _pick.ActivityId, _stock.StockId, _from.LocationId,
                    _into.LocationId, expected, quantity);
            }
            Gun.Finished();

            // Null means the connection failed, and that has been said already.
            if (moved != true)
            {
                if (moved == false)
                    MessageBox.Show("The stock could not be moved!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // Example entry text: "5 x ABC1 from A1 to C3".
            Gun.History.AddEvent(history, lblDescription.Text,
                string.Format("{0} x {1} from {2} to {3}", quantity, _stock.StockCode, _from.Ref, _into.Ref));

            if (_pick == null)
            {
                // A free movement reloads the item's locations from the server, which also clears
                // From, Into and the quantity.
                LoadStock(_stock);
                return;
            }

            // A pick's move is counted locally instead of reloading, so the pick list's
            // stock.Processed and the shown location quantity stay in step.
            _action = true;
            _stock.Processed += quantity;
            _from.Quantity -= quantity;
            foreach (RackLine line in pnlLocations.Controls)
                if (line.RackLocation == _from)
                    line.ResetQuantity(_from.Quantity);
            // Example: with Needed 10 and Processed 6, moving 4 reaches 10 and closes the screen;
            // because _action is set, Deactivate reports the line.
            if (_stock.Processed >= _stock.Needed)
            {
                Deactivate();
                return;
            }
            // After a partial move, From and Into are kept for another move and the From label
            // shows the lowered quantity.
            SetFrom(_from);
            txtQuantity.Text = "";
        }

        private void btnStock_Click(object sender, EventArgs e)
        {
            locationManual.Hide();
            stockManual.ClearControl();
            // Pressing Stock again hides the input box.
            stockManual.Visible = !stockManual.Visible;
            stockManual.BringToFront();
            stockManual.SetFocus();
        }

        private void btnInto_Click(object sender, EventArgs e)
        {
            // Only one manual input box is shown at a time.
            stockManual.Hide();
            locationManual.ClearControl();
            locationManual.Visible = !locationManual.Visible;
            locationManual.BringToFront();
            locationManual.SetFocus();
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

        /// <summary>
        /// Lays out a 240 by 216 screen from top to bottom. The two manual input boxes start hidden
        /// and overlap the Stock and Into rows they serve; they are added first, so they sit at the
        /// front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.btnStock = new System.Windows.Forms.Button();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlLocations = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnInto = new System.Windows.Forms.Button();
            this.lblInto = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.btnMove = new System.Windows.Forms.Button();
            this.stockManual = new Gunslinger.Controls.ManualInput();
            this.locationManual = new Gunslinger.Controls.ManualInput();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.LightGray;
            this.pnlHeader.Controls.Add(this.lblHeading);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(240, 24);
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(4, 2);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(232, 20);
            this.lblHeading.Text = "Stock Movement";
            // 
            // btnStock
            // 
            this.btnStock.Location = new System.Drawing.Point(2, 26);
            this.btnStock.Name = "btnStock";
            this.btnStock.Size = new System.Drawing.Size(50, 24);
            this.btnStock.TabIndex = 1;
            this.btnStock.Text = "Stock";
            this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCode.Location = new System.Drawing.Point(56, 28);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(180, 20);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(4, 52);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(232, 16);
            // 
            // pnlLocations
            // 
            this.pnlLocations.AutoScroll = true;
            this.pnlLocations.BackColor = System.Drawing.Color.White;
            this.pnlLocations.Location = new System.Drawing.Point(0, 70);
            this.pnlLocations.Name = "pnlLocations";
            this.pnlLocations.Size = new System.Drawing.Size(240, 74);
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFrom.Location = new System.Drawing.Point(4, 146);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(232, 20);
            // 
            // btnInto
            // 
            this.btnInto.Location = new System.Drawing.Point(2, 168);
            this.btnInto.Name = "btnInto";
            this.btnInto.Size = new System.Drawing.Size(50, 22);
            this.btnInto.TabIndex = 2;
            this.btnInto.Text = "Into";
            this.btnInto.Click += new System.EventHandler(this.btnInto_Click);
            // 
            // lblInto
            // 
            this.lblInto.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblInto.Location = new System.Drawing.Point(56, 170);
            this.lblInto.Name = "lblInto";
            this.lblInto.Size = new System.Drawing.Size(180, 18);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtQuantity.Location = new System.Drawing.Point(2, 192);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(116, 22);
            this.txtQuantity.TabIndex = 3;
            // 
            // btnMove
            // 
            this.btnMove.Location = new System.Drawing.Point(122, 192);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(116, 22);
            this.btnMove.TabIndex = 4;
            this.btnMove.Text = "Move";
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // stockManual
            // 
            this.stockManual.Location = new System.Drawing.Point(32, 26);
            this.stockManual.Name = "stockManual";
            this.stockManual.Size = new System.Drawing.Size(208, 32);
            this.stockManual.Visible = false;
            // 
            // locationManual
            // 
            this.locationManual.Location = new System.Drawing.Point(32, 160);
            this.locationManual.Name = "locationManual";
            this.locationManual.Size = new System.Drawing.Size(208, 32);
            this.locationManual.Visible = false;
            // 
            // StockMovement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.stockManual);
            this.Controls.Add(this.locationManual);
            this.Controls.Add(this.btnMove);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblInto);
            this.Controls.Add(this.btnInto);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.pnlLocations);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.btnStock);
            this.Controls.Add(this.pnlHeader);
            this.Name = "StockMovement";
            this.Size = new System.Drawing.Size(240, 216);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
