/*
 * Displays one stock line of a pick list: code, description, a count and the first location. The
 * count is red when nothing has been processed (status 1), orange when part is done (status 2) and
 * gray when complete (status 3). pbIcon is a 128 px wide image inside a 32 px panel. UpdateDisplay
 * shifts it left by height times status, so only one 32 px segment shows. Clicking the icon feeds
 * an SID barcode to the task list as if it had been scanned. Clicking the row selects it, invokes
 * the callback and opens a stock movement or rack location screen.
 */
using System;
using System.Windows.Forms;
using Gunslinger.Vector;

namespace Gunslinger.Controls
{
    public partial class PickLine : UserControl
    {
        private bool _active;
        private bool _selected;
        /// <summary>
        /// 1, 2 or 3 as above; pbIcon's offset and the click handlers depend on it.
        /// </summary>
        private int _status;
        private PickDto _pick;
        private StockDto _stock;
        /// <summary>
        /// Called with this line whenever it is chosen, so the owner can track the current line.
        /// </summary>
        private TaskLineDelegate _callback;

        public PickLine()
        {
            InitializeComponent();
        }

        public void LoadLine( StockDto stock, TaskLineDelegate callback, PickDto activity, bool active )
        {
            _active = active;
            _selected = false;
            _callback = callback;
            _pick = activity;
            _stock = stock;

            lblCode.Text = stock.StockCode;
            lblDescription.Text = stock.Description;

            // Remaining quantity. When Needed and Processed are both 0, count equals Needed, so
            // the first branch wins and the status is 1, not 3.
            var count = stock.Needed - stock.Processed;

            if (count == stock.Needed)
            {
                // The setter runs UpdateDisplay, which may recompute _status and repaint the
                // count. The colour and text set below then override that. On an inactive line,
                // the count therefore keeps its status colour while the code and description are
                // gray.
                Status = 1;
                lblCount.ForeColor = System.Drawing.Color.Red;
                lblCount.Text = string.Format("{0}", stock.Needed);
                // A null or empty Locations array shows a blank location.
                lblFirstLoc.Text = stock.Locations == null
                                       ? ""
                                       : (stock.Locations.Length == 0 ? "" : stock.Locations[0].Ref);
                lblCount.Show();
                lblFirstLoc.Show();
            }
            else if (count == 0)
            {
                Status = 3;
                lblCount.ForeColor = System.Drawing.Color.Gray;
                lblCount.Text = string.Format("{0}", stock.Needed);
                // For a finished line only the location is hidden, and lblCount is not shown again
                // here.
                lblFirstLoc.Hide();
            }
            else
            {
                Status = 2;
                lblCount.ForeColor = System.Drawing.Color.Orange;
                lblCount.Text = string.Format("{0}", count);
                lblFirstLoc.Text = stock.Locations == null
                                       ? ""
                                       : (stock.Locations.Length == 0 ? "" : stock.Locations[0].Ref);
                lblCount.Show();
                lblFirstLoc.Show();
            }
        }

        public bool IsActive
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                UpdateDisplay();
            }
        }

        public bool IsSelected
        {
            get
            {
                return _selected;
            }
        }

        public int Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                UpdateDisplay();
            }
        }

        public string StockCode
        {
            get
            {
                if (_stock != null)
                    return _stock.StockCode;
                // Lines built with the pick-only constructor have no stock, so this returns an
                // empty string.
                return "";
            }
        }

        public int DisplayHeight
        {
            get
            {
                // Visible height below the icon panel's top. With the designer sizes this is 34 −
                // 1 = 33.
                return Height - pnlIcon.Top;
            }
        }

        /// <summary>Click event handler</summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">EventArgs</param>
        private void pbIcon_Click( object sender, EventArgs e )
        {
            if (!_active)
                return;

            // For example, ClientId 12 and StockCode AB1 give "SID+12+AB1".
            var barcode = string.Format("{0}+{1}+{2}", "SID", _stock.ClientId, _stock.StockCode);
            Gun.TaskList.BarcodeScanned( barcode );
            Gun.GunStatus.Barcode = barcode;
        }

        /// <summary>Click event handler</summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">EventArgs</param>
        private void pnlBack_Click( object sender, EventArgs e )
        {
            if (!_active)
                return;

            if ( _status == 3 )
                return;

            LoadStockCode();
        }

        private void LoadLocations()
        {
            // Return-from-van, putting-away and cancelled picks go to stock movement; every other
            // pick goes to the rack location list.
            if (_pick.TypeId == PickListType.ReturnFromVan || _pick.TypeId == PickListType.PuttingAway ||
                _pick.IsCancel)
            {
                Gun.StockMovement.Activate(_stock, _pick, this);
            }
            else
            {
                Gun.RackList.LoadLocations( _stock, this, _pick );
                Gun.RackList.Activate() ;
            }
        }

        public void LoadStockCode()
        {
            if ( _status == 3 )
                return;

            // Select only sets the flag; Unselect also restores the white background.
            if (!_selected)
                Select();

            if ( _callback != null )
                _callback.Invoke( this );

            LoadLocations();
        }

        public PickLine( PickDto pick, TaskLineDelegate callback )
        {
            InitializeComponent();

            _active = false;
            _selected = false;
            _callback = callback;
            _pick = pick;

            // _stock is still null here, so UpdateDisplay returns without drawing.
            Status = 1;
        }

        public void Select()
        {
            _selected = true;
        }

        public void Unselect()
        {
            pnlBack.BackColor = System.Drawing.Color.White;
            _selected = false;
        }

        private void UpdateDisplay()
        {
            // Nothing is drawn until LoadLine has supplied stock.
            if ( _stock == null )
                return;

            if (_active)
            {
                // The three tests derive the status from Processed. If Processed exceeds Needed,
                // none of them match and _status keeps its previous value.
                if (_stock.Processed == 0)
                {
                    _status = 1;
                    lblCount.Text = _stock.Needed.ToString();
                    lblCount.ForeColor = System.Drawing.Color.Red;
                }

                if (_stock.Processed > 0 && _stock.Processed < _stock.Needed)
                {
                    _status = 2;
                    lblCount.Text = string.Format("{0}", _stock.Needed - _stock.Processed); 
                    lblCount.ForeColor = System.Drawing.Color.Orange;
                }

                if (_stock.Processed == _stock.Needed)
                {
                    _status = 3;
                    lblCount.Text = _stock.Needed.ToString();
                    lblCount.ForeColor = System.Drawing.Color.Gray;
                }

                // Shifts the image left to show a 32 px segment. Status 2 gives −64; an inactive
                // line shows the segment at offset 0.
                pbIcon.Left = -(pbIcon.Height*_status);
                lblCode.ForeColor = System.Drawing.Color.Black;
                lblDescription.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                lblCode.ForeColor = System.Drawing.Color.Gray;
                lblCount.ForeColor = System.Drawing.Color.Gray;
                lblDescription.ForeColor = System.Drawing.Color.Gray;
                pbIcon.Left = 0;
            }
        }

        public delegate void TaskLineDelegate( PickLine tl );

        private void lblCode_ParentChanged(object sender, EventArgs e)
        {

        }
    }
}
