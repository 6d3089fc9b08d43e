/*
 * Adapts a Symbol.Barcode reader to IScanner. The constructor hooks the reader's read event,
 * Enable and Disable switch EnableScanner, and each read is raised through this class's OnRead as
 * ScanEventArgs.
 */
using System;
using Symbol.Barcode;

namespace Gunslinger.Utilities
{
    public class SymbolScanner : IScanner, IDisposable
    {
        #region Fields
        readonly Symbol.Barcode.Barcode _barcode;
        #endregion

        #region Constructors
        public SymbolScanner()
        {
            _barcode = new Symbol.Barcode.Barcode();
            _barcode.OnRead += _barcode_OnRead;
        }
        #endregion

        #region IScanner Members

        public void Disable()
        {
            _barcode.EnableScanner = false;
        }

        public void Dispose()
        {
            // Detaches the handler before the reader is released.
            _barcode.OnRead -= _barcode_OnRead;
            _barcode.Dispose();
        }

        public void Enable()
        {
            _barcode.EnableScanner = true;
        }

        #endregion

        #region Events
        public event EventHandler OnRead;

        private void _barcode_OnRead(object sender, ReaderData d)
        {
            if (OnRead != null)
            {
                // Non-text reads still raise OnRead but with a null Code, so subscribers must
                // handle null.
                var args = new ScanEventArgs { Code = d.IsText ? d.Text : null };
                OnRead(this, args);
            }
        }
        #endregion
    }
}
