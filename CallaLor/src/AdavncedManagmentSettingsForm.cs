using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CallaLor
{
    /// <summary>
    /// Chooses the local interfaces the commands go out on, and the discovery interval.
    /// </summary>
    public partial class AdavncedManagmentSettingsForm : Form
    {
        public AdavncedManagmentSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The IPv4 addresses of the interfaces to choose from.
        /// </summary>
        public List<string> InterfacesList
        {
            set
            {
                interfacesComboBox.Items.Clear();
                interfacesComboBox.Items.AddRange(value.ToArray());
            }
        }

        public bool IsAllWiredSelected
        {
            get { return allWiredRadioButton.Checked; }
            set
            {
                allWiredRadioButton.Checked = value;
                interfaceRadioButton.Checked = !value;
            }
        }

        /// <summary>
        /// The chosen interface, null when none is chosen.
        /// </summary>
        public string SelectedInterface
        {
            get { return interfacesComboBox.SelectedItem as string; }
            set { interfacesComboBox.SelectedItem = value; }
        }

        /// <summary>
        /// In milliseconds, as the timer takes it; edited in whole seconds, 1 s at the least.
        /// </summary>
        public int RefreshInterval
        {
            get { return (int)refreshIntervalNumericUpDown.Value * 1000; }
            set { refreshIntervalNumericUpDown.Value = value / 1000; }
        }

        private void allWiredRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            interfacesComboBox.Enabled = !allWiredRadioButton.Checked;
        }
    }
}
