/*
 * Lays out heading, information and content panels; only designer initialisation runs.
 */
using Gunslinger.Vector;
using System.Windows.Forms;

namespace Gunslinger.Controls
{
    public partial class MainFunctionMenu : UserControl
    {
        public MainFunctionMenu()
        {
            InitializeComponent();
        }
    }
}
