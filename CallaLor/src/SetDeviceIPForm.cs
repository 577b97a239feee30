using System;
using System.Windows.Forms;

namespace CallaLor
{
    /// <summary>
    /// Asks for the new address of one device: DHCP, or a static address, mask and gateway.
    /// </summary>
    public partial class SetDeviceIPForm : Form
    {
        public SetDeviceIPForm(string deviceIp)
        {
            InitializeComponent();
            DeviceIP = deviceIp;
        }

        public bool IsDHCP
        {
            get { return dhcpRadioButton.Checked; }
            set
            {
                dhcpRadioButton.Checked = value;
                staticRadioButton.Checked = !value;
            }
        }

        /// <summary>
        /// The device's current address, the one the request is sent to.
        /// </summary>
        public string DeviceIP
        {
            get { return deviceIPLabel.Text; }
            set { deviceIPLabel.Text = value; }
        }

        public string IPAddress
        {
            get { return ipAddressControl.Text; }
            set { ipAddressControl.Text = value; }
        }

        public string SubnetMask
        {
            get { return subnetMaskControl.Text; }
            set { subnetMaskControl.Text = value; }
        }

        public string DefaultGateway
        {
            get { return defaultGatewayControl.Text; }
            set { defaultGatewayControl.Text = value; }
        }

        private void dhcpRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // DHCP gives the address, so the static fields are greyed out.
            ipAddressControl.Enabled = !dhcpRadioButton.Checked;
            subnetMaskControl.Enabled = !dhcpRadioButton.Checked;
            defaultGatewayControl.Enabled = !dhcpRadioButton.Checked;
        }
    }
}
