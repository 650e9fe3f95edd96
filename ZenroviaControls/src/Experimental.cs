/*
 * User control showing a "Duration" picker whose controls InitializeComponent builds and lays out.
 */
using System.Windows.Forms;

namespace ZenroviaControls
{
    public partial class Experimental : UserControl
    {
        public Experimental()
        {
            // Creates every child control; "Custom Duration" starts checked, with numerator 1 and
            // denominator 4.
            InitializeComponent();
        }
    }
}
