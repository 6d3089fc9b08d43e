/*
 * A static hub shared by the screens: it holds form references and shared data, relays scanner and
 * status events to whatever callbacks screens have set, and keeps a stack of back-menu actions
 * that also drives the back menu's enabled state. A barcode read flows from the scanner's OnRead
 * event through BarcodeScanned to the current scan callback. Scan parses a raw code by its '+'
 * prefix and picks a lookup mode for ProcessInput, which queries Server for stock or a location.
 * LoadLocations must run before GetLocation can find anything, because it fills the array
 * GetLocation searches.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gunslinger.Controls;
using Gunslinger.Utilities;
using Gunslinger.Vector;

namespace Gunslinger
{
    public static class Gun
    {
        public delegate void BackMenuDelegate();
        public delegate void BarcodeScannedDelegate(string barcode);
        public delegate void DisableScannerDelegate();
        public delegate void EnableScannerDelegate();

        public delegate void VoidDelegateInt(int n);
        public delegate void VoidDelegateNone();
        public delegate void VoidDelegateString(string message);
        /// <summary>
        /// These callbacks may be null, and the relay methods below skip them when they are.
        /// </summary>
        public static VoidDelegateNone FinishedCallback { get; set; }
        public static VoidDelegateString WorkingCallback { get; set; }
        public static VoidDelegateInt AttemptCallback { get; set; }

        public static MenuItem BackMenu { get; set; }
        /// <summary>
        /// Index 0 is the top of the stack, where pushes insert and pops remove. The list is set to
        /// null once it empties, so BackMenuCallBack returns null instead of indexing an empty
        /// list.
        /// </summary>
        private static List<BackMenuDelegate> _backMenuCallbackStack;
        /// <summary>
        /// Filled by LoadLocations and searched by GetLocation. It is separate from the public
        /// Locations property, which this class never assigns.
        /// </summary>
        private static LocationDto[] _locations;
        
        public static bool ScannerIsAvailable { get; set; }
        public static bool ScanningIsEnforced { get; set; }

        public static BackMenuDelegate BackMenuCallBack
        {
            get
            {
                if (_backMenuCallbackStack == null)
                    return null;
                return _backMenuCallbackStack[0];
            }
        }

        private static IScanner _barcode;
        /// <summary>
        /// Setting a scanner subscribes barcode_OnRead to its OnRead event, and a null value throws
        /// while subscribing.
        /// </summary>
        public static IScanner BarcodeReference
        {
            set
            {
                _barcode = value;
                _barcode.OnRead += barcode_OnRead;
            }
        }

        private static BarcodeScannedDelegate _barcodeScannedCallback;
        public static BarcodeScannedDelegate BarcodeScannedCallback
        {
            get { return _barcodeScannedCallback; }
            set { _barcodeScannedCallback = value; }
        }

        private static DisableScannerDelegate _disableScannerCallback;
        public static DisableScannerDelegate DisableScannerCallback
        {
            set { _disableScannerCallback = value; }
        }

        private static EnableScannerDelegate _enableScannerCallback;
        public static EnableScannerDelegate EnableScannerCallback
        {
            set { _enableScannerCallback = value; }
        }

        private static int _warehouseId;
        public static int WarehouseId
        {
            get { return _warehouseId; }
        }

        private static string _warehouseName;
        public static string WarehouseName
        {
            get { return _warehouseName; }
        }

        public static ActivityList ActivityList { get; set; }
        public static ActivityDetail ActivityDetail { get; set; }
        public static EngineerCollect EngineerCollect { get; set; }
        public static StockFind StockFind { get; set; }
        public static ReturnCount ReturnCount { get; set; }
        public static ConsignmentList Consignments { get; set; }
        public static ConfigureConsignment Configuration { get; set; }
        public static FunctionList FunctionList { get; set; }
        public static GunStatus GunStatus { get; set; }
        public static HistoryList History { get; set; }
        public static LocationBalance LocationBalance { get; set; }
        public static LocationDto[] Locations { get; set; }
        public static MenuItem MainMenu { get; set; }
        public static PickDto[] Picks { get; set; }
        public static RackList RackList { get; set; }
        public static Dictionary<int, StockDto> StockDict { get; set; }
        public static StockMovement StockMovement { get; set; }
        public static PickList TaskList { get; set; }
        public static int UserId { get; set; }
        public static List<int> Shortage { get; set; }

        private static void barcode_OnRead(object sender, System.EventArgs e)
        {
            // The cast gives null only when e is null, which passes a null barcode on. Any other
            // EventArgs type throws here.
            var se = (ScanEventArgs)e;
            var data = se == null ? null : se.Code;

            BarcodeScanned(data);
        }

        public static void Attempt(int n)
        {
            if (AttemptCallback != null)
                AttemptCallback.Invoke(n);
        }

        public static void BarcodeScanned(string barcode)
        {
            if (_barcodeScannedCallback != null)
                _barcodeScannedCallback.Invoke(barcode);
        }

        /// <summary>
        /// Only a marker after the first character counts, and '#' is checked first: "12#A" gives
        /// 1, "AB+3" gives 2, "#12" gives 0, and a code with both markers gives 1.
        /// </summary>
        public static int BarcodeType(string barcode)
        {
            if (barcode.IndexOf("#") > 0)
                return 1;
            if (barcode.IndexOf("+") > 0)
                return 2;
            return 0;
        }

        public static void BringIntoView(Control subject, Panel container)
        {
            // Scrolls only when the subject lies outside the visible band, aligning it to the top
            // or the bottom edge. Top is already offset by the scroll, and AutoScrollPosition reads
            // negative but is set positive.
            if (subject.Top < 0)
            {
                container.AutoScrollPosition = new System.Drawing.Point(0, subject.Top - container.AutoScrollPosition.Y);
            }
            else if (subject.Top + subject.Height > container.Height)
            {
                container.AutoScrollPosition = new System.Drawing.Point(0, subject.Top + subject.Height - container.Height - container.AutoScrollPosition.Y);
            }
        }

        public static void DisableBarcodeScanner()
        {
            if (_disableScannerCallback != null)
                _disableScannerCallback.Invoke();
        }

        public static void EnableBarcodeScanner()
        {
            if (_enableScannerCallback != null)
                _enableScannerCallback.Invoke();
        }

        public static void Finished()
        {
            if (FinishedCallback != null)
                FinishedCallback.Invoke();
        }

        /// <summary>
        /// Matches by Ref ignoring case, or by LocationId when s parses to a positive integer. The
        /// first location in array order that matches either way wins: "15" returns the first whose
        /// Ref is "15" or whose id is 15.
        /// </summary>
        public static LocationDto GetLocation(string s)
        {
            if (_locations == null)
                return null;

            int id;
            try
            {
                id = int.Parse(s);
            }
            catch
            {
                id = -1;
            }

            foreach (var l in _locations)
            {
                if (s.ToLower() == l.Ref.ToLower())
                    return l;

                if (id > 0)
                {
                    if (id == l.LocationId)
                        return l;
                }
            }
            return null;
        }

        /// <summary>
        /// _locations is cleared first, so if the server call throws, later lookups find nothing
        /// rather than the previous warehouse's locations. The name is fetched only when locations
        /// came back and otherwise stays empty, while _warehouseId is still set.
        /// </summary>
        public static string LoadLocations(int warehouseId)
        {
            _locations = null;
            _warehouseName = "";
            _locations = Server.GetWarehouseLocations(warehouseId);
            if (_locations != null)
            {
                _warehouseName = Server.GetWarehouseName(warehouseId);
            }
            _warehouseId = warehouseId;
            return _warehouseName;
        }

        /// <summary>
        /// After the top action is popped, the back menu stays enabled only while another action
        /// remains.
        /// </summary>
        public static void PopBackMenuCallback()
        {
            if (_backMenuCallbackStack == null)
                return;

            if (_backMenuCallbackStack.Count > 0)
                _backMenuCallbackStack.RemoveAt(0);

            if (_backMenuCallbackStack.Count == 0)
                _backMenuCallbackStack = null;

            BackMenu.Enabled = BackMenuCallBack != null;
        }

        public static void PushBackMenuCallback(BackMenuDelegate callback)
        {
            if (_backMenuCallbackStack == null)
                _backMenuCallbackStack = new List<BackMenuDelegate>();

            _backMenuCallbackStack.Insert(0, callback);
            // Enabled follows the pushed callback, so pushing null disables the menu even while
            // older entries remain. BackMenu must be assigned before any push.
            BackMenu.Enabled = callback != null;
        }
        
        /// <summary>
        /// The control starts fully off-screen at -width, then steps right by width/10 through ten
        /// positions ending exactly at 0, because limit is nine steps; width 240 moves -216, -192 …
        /// 0. Parent.Update repaints each frame, so the control must have a parent.
        /// </summary>
        public static void SlideInLeft(Control control)
        {
            var width = control.Width;
            var move = width / 10;
            var limit = move * 9;

            control.Left = -width;
            control.BringToFront();
            control.Show();

            for (int i = -limit; i <= 0; i += move)
            {
                control.Left = i;
                control.Parent.Update();
            }
        }

        /// <summary>
        /// This mirrors SlideInLeft: nine steps past limit land exactly on -width, so width 240
        /// goes -24, -48 … -240. The control is moved but not hidden.
        /// </summary>
        public static void SlideOutLeft(Control control)
        {
            var width = control.Width;
            var move = width / 10;
            var limit = -width + (move * 9);

            for (int i = limit; i >=-width; i -= move)
            {
                control.Left = i;
                control.Parent.Update();
            }
        }

        public static void Working(string message)
        {
            if (WorkingCallback != null)
                WorkingCallback.Invoke(message);
        }
        
        /// <summary>
        /// The '+' must sit at index 2 or later, so codes with a shorter prefix go whole to mode 0.
        /// "SID+42" looks up stock id 42, "WHL+007" becomes location "7", and "15+ABC" keeps the
        /// whole string so mode 1 can use client 15 and code ABC. Any exception, such as a
        /// non-numeric id, yields null.
        /// </summary>
        public static object Scan(string s)
        {
            try
            {
                var split = s.Split(new[] { '+' });
                if (s.IndexOf("+") > 1)
                {
                    var param = split[0];
                    switch (param)
                    {
                        case "SID":
                            return CheckStockId(int.Parse(split[1]));
                        case "WID":
                            return ProcessInput(split[1], 2);
                        case "WHL":
                            return ProcessInput(int.Parse(split[1]).ToString(), 2);
                        default:
                            // A numeric prefix is a client id and is kept for mode 1's
                            // client+code lookup; any other unknown prefix is dropped.
                            int client;
                            return ProcessInput(int.TryParse(param, out client) ? s : split[1], 1);
                    }
                }

                return ProcessInput(s, 0);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// result starts as a fresh object, so an unknown mode returns that non-null object. For
        /// known modes a failed search returns the null from the last check.
        /// </summary>
        public static object ProcessInput(string s, int mode)
        {
            var result = new object();
            switch (mode)
            {
                // Here the string is tried as client+code, then as a location, then whole as a
                // code under client 0.
                case 0: // stock, then location, then stock
                    result = CheckStockCode(s, true);
                    if (result != null) return result;
                    result = CheckLocation(s);
                    if (result != null) return result;
                    result = CheckStockCode(s);
                    if (result != null) return result;
                    break;
                case 1: // stock
                    result = CheckStockCode(s, true);
                    if (result != null) return result;
                    result = CheckStockCode(s);
                    if (result != null) return result;
                    break;
                case 2: // location
                    result = CheckLocation(s);
                    if (result != null) return result;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// With withClient, the text before the first '+' must parse as a client id or null is
        /// returned, and the code is the text between the first and any second '+'. Without it, the
        /// whole string is sent as the code with client 0.
        /// </summary>
        private static StockDto[] CheckStockCode(string s, bool withClient = false)
        {
            if (withClient && s.IndexOf("+") < 0)
                return null;

            var split = s.Split(new[] { '+' });

            var client = 0;

            if (withClient)
            {
                try
                {
                    client = int.Parse(split[0]);
                }
                catch
                {
                    return null;
                }
            }

            return withClient ? Server.GetStockDetails(client, split[1]) : Server.GetStockDetails(0, s);
        }

        private static StockDto[] CheckStockId(int stockId)
        {
            return Server.GetStockDetailsById(stockId);
        }

        private static LocationDto CheckLocation(string s)
        {
            var location = Server.DecodeLocation(s);
            // A decoded location with LocationId 0 counts as not found, the same as null.
            if (location == null || location.LocationId == 0)
                return null;
            return location;
        }
    }
}
