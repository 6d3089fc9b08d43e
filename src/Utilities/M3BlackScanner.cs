/*
 * Wraps a ScannerNet Scanner behind IScanner. The constructor subscribes to the device's data
 * event and opens it, Enable and Disable register and release a hot key, and Dispose closes the
 * device. Each read is repackaged as ScanEventArgs and raised through OnRead, so callers see the
 * same event shape as with other scanners.
 */
using System;
using ScannerNet;

namespace Gunslinger.Utilities
{
    public class M3BlackScanner : IScanner, IDisposable
    {
        #region Fields
        readonly Scanner _scanner;
        #endregion

        #region Constructors

        public M3BlackScanner()
        {
            _scanner = new Scanner();
            _scanner.ScannerDataEvent += _scanner_ScannerDataEvent;
            // The handler is attached before Open, so it is already in place for any data raised
            // once the device is open.
            _scanner.Open();
        }

        #endregion

        #region IScanner Members
        /// <summary>
        /// Disables the Barcode Scanner.
        /// </summary>
        public void Disable()
        {
            if (_scanner != null)
            {
                _scanner.UnRegHotKey(1);
            }
        }

        /// <summary>
        /// Releases the Barcode Scanner.
        /// </summary>
        public void Dispose()
        {
            if (_scanner != null)
            {
                _scanner.Close();
            }
        }

        /// <summary>
        /// Enables the Barcode Scanner.
        /// </summary>
        public void Enable()
        {
            if (_scanner != null)
            {
                // Uses hot key id 1, the same id Disable passes to UnRegHotKey, so the two calls
                // pair up.
                _scanner.RegHotKey(1, 0x7D, false);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Barcode OnRead event.
        /// </summary>
        public event EventHandler OnRead;

        /// <summary>
        /// Scanner read callback.
        /// </summary>
        void _scanner_ScannerDataEvent(object sender, EventArgs e)
        {
            // With no subscriber, reads are dropped without building event arguments.
            if (OnRead != null)
            {
                // A direct cast throws InvalidCastException if e is not ScannerDataArgs, while a
                // null e passes the cast and yields a null Code.
                var de = (ScannerDataArgs)e;
                var args = new ScanEventArgs { Code = de == null ? null : de.ScanData };
                OnRead(this, args);
            }
        }
        #endregion
    }
}
