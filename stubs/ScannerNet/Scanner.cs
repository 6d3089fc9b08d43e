// Stand-in for ScannerNet, the scanner SDK of the M3 Black handheld (a device, not to be had
// here). A read happens only when a caller asks for one with Read, and reaches only the scanners
// that are open with a hot key registered.
using System;
using System.Collections.Generic;

namespace ScannerNet
{
    public class ScannerDataArgs : EventArgs
    {
        public string ScanData { get; set; }
    }

    public class Scanner
    {
        private static readonly List<Scanner> OpenScanners = new List<Scanner>();
        private readonly HashSet<int> _hotKeys = new HashSet<int>();

        public event EventHandler ScannerDataEvent;

        public void Open()
        {
            lock (OpenScanners) OpenScanners.Add(this);
        }

        public void Close()
        {
            lock (OpenScanners) OpenScanners.Remove(this);
        }

        public void RegHotKey(int id, int keyCode, bool modifier)
        {
            _hotKeys.Add(id);
        }

        public void UnRegHotKey(int id)
        {
            _hotKeys.Remove(id);
        }

        /// <summary>A read of the trigger: every open scanner with a hot key gets the data.</summary>
        public static void Read(string data)
        {
            Scanner[] scanners;
            lock (OpenScanners) scanners = OpenScanners.ToArray();
            foreach (var scanner in scanners)
                if (scanner._hotKeys.Count > 0 && scanner.ScannerDataEvent != null)
                    scanner.ScannerDataEvent(scanner, new ScannerDataArgs { ScanData = data });
        }
    }
}
