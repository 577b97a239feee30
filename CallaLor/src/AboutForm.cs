/*
 * Shows the about dialog and fills its version label from the running assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace CallaLor
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
