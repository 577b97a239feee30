using System.Windows.Forms;

namespace CallaLor
{
    /// <summary>
    /// Asks for the user and password of the devices' web interface.
    /// </summary>
    public partial class WebInterfaceCredentialsForm : Form
    {
        public WebInterfaceCredentialsForm()
        {
            InitializeComponent();
        }

        public string DeviceIPAddress
        {
            get { return deviceIPLabel.Text; }
            set { deviceIPLabel.Text = value; }
        }

        public string Username
        {
            get { return usernameTextBox.Text; }
        }

        public string Password
        {
            get { return passwordTextBox.Text; }
        }
    }
}
