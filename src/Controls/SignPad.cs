/*
 * Captures a signature drawn with the mouse or stylus on the picture box. Mouse down starts a
 * stroke, each move draws a 2-pixel black line from the last point onto a bitmap the size of the
 * picture box, and mouse up ends the stroke. The bitmap, its Graphics and the pen live as long as
 * the control and are disposed together. The callback runs only after a stroke that drew at least
 * one segment.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gunslinger.Controls
{
    public partial class SignPad : UserControl
    {
        /// <summary>
        /// True between mouse down and mouse up; a second mouse down during a stroke is ignored.
        /// </summary>
        private bool _bDrawing;
        /// <summary>
        /// Reset on each mouse down, so a tap without movement does not fire the callback.
        /// </summary>
        private bool _hasChanged;
        private readonly Pen _pen = new Pen(Color.Black, 2); 
        private Point _lastPoint;
        private readonly Bitmap _bmp;
        private readonly Graphics _graphics;
        /// <summary>
        /// May stay null; it is checked before being called.
        /// </summary>
        private SignPadDelegate _callback;

        public SignPad()
        {
            InitializeComponent();
            pbSign.MouseDown += new MouseEventHandler(SignMouseDown);
            pbSign.MouseMove += new MouseEventHandler(SignMouseMove);
            pbSign.MouseUp += new MouseEventHandler(SignMouseUp);
            _callback = null;
            // prepare for drawing
            _bmp = new Bitmap(pbSign.Width, pbSign.Height);
            pbSign.Image = _bmp;
            // Drawing through this Graphics writes into _bmp.
            _graphics = Graphics.FromImage(pbSign.Image);
        }

        public SignPadDelegate Callback { set { _callback = value; } }
        /// <summary>
        /// Returns the live bitmap itself, so later strokes or Clear change what the caller holds.
        /// </summary>
        public Bitmap Signature { get { return _bmp; } }

        private void SignMouseDown(object o, MouseEventArgs e)
        {
            pbSign.Focus();
            if (_bDrawing) return;
            _bDrawing = true;
            _hasChanged = false;
            _lastPoint = new Point(e.X, e.Y);
        }

        private void SignMouseMove(object o, MouseEventArgs e)
        {
            if (!_bDrawing) return;
            _graphics.DrawLine(_pen, _lastPoint.X, _lastPoint.Y, e.X, e.Y);
            _lastPoint.X = e.X;
            _lastPoint.Y = e.Y;
            _hasChanged = true;
            pbSign.Image = _bmp; // render to screen
        }

        private void SignMouseUp(object o, MouseEventArgs e)
        {
            if (!_bDrawing) return;
            _bDrawing = false;
            if (_hasChanged && _callback != null) _callback();
        }

        public void Clear()
        {
            // Clear leaves the stroke flags alone and does not call the callback.
            _graphics.Clear(Color.White);
            pbSign.Image = _bmp; // render to screen
        }

        public delegate void SignPadDelegate();
    }
}
