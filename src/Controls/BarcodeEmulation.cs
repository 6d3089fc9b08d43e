/*
 * Holds two strings: a display text and a barcode value.
 */
namespace Gunslinger.Controls
{
    public class BarcodeEmulation
    {
        public string Display { get; set; }
        public string Barcode { get; set; }
    }
}
