/*
 * Picks a scanner implementation from the device's OEM string, read with the native
 * SystemParametersInfo call. An unrecognised device gets null, so callers must handle having no
 * scanner.
 */
using System.Runtime.InteropServices;

namespace Gunslinger.Utilities
{
    public class Hardware
    {
        private const int SpiGetoeminfo = 258;

        public static IScanner GetBarcodeScanner()
        {
            var oemInfo = GetOemInfo();
            // Surrounding spaces and letter case are ignored when matching.
            switch (oemInfo.Trim().ToUpper())
            {
                case "M3BLACK":
                    return new M3BlackScanner();
                case "MOTOROLA ES400":
                    return new SymbolScanner();
            }

            return null;
        }

        private static string GetOemInfo()
        {
            var sb = new string(' ', 50);
            SystemParametersInfo(SpiGetoeminfo, 50, sb, 0);
            // Text is cut at the first NUL. Without one, IndexOf gives -1 and Substring throws.
            sb = sb.Substring(0, sb.IndexOf('\0'));
            return sb;
        }

        [DllImport("coredll.dll")]
        private static extern int SystemParametersInfo(int uiAction, int uiParam, string pvParam, int fWinIni);
    }
}
