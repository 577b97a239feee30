// Stand-in for the outside IPAddressControlLib control, which no registry serves here: a text box
// that takes an IPv4 address as text, with the two properties of the real control that the
// designer sets.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }
        public bool AutoHeight { get; set; }
    }
}
