namespace CallaLor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.managementSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshDeviceListButton = new System.Windows.Forms.Button();
            this.filterGroupBox = new System.Windows.Forms.GroupBox();
            this.ipAddressControlTo = new IPAddressControlLib.IPAddressControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ipAddressControlFrom = new IPAddressControlLib.IPAddressControl();
            this.deviceTypeComboBox = new System.Windows.Forms.ComboBox();
            this.ipAddressFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.deviceTypeFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.launchWebBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setWebInterfaceUserPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDateAndTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locateToggleBlinkLEDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.devicesCountLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.LabeLDiscover = new System.Windows.Forms.Label();
            this.LastDiscoveredTimeLabel = new System.Windows.Forms.Label();
            this.mainMenuStrip.SuspendLayout();
            this.filterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem,
            this.advancedToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(1312, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDeviceToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            this.addDeviceToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.addDeviceToolStripMenuItem.Text = "Add Device";
            this.addDeviceToolStripMenuItem.Click += new System.EventHandler(this.addDeviceToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.managementSettingsToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // managementSettingsToolStripMenuItem
            // 
            this.managementSettingsToolStripMenuItem.Name = "managementSettingsToolStripMenuItem";
            this.managementSettingsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.managementSettingsToolStripMenuItem.Text = "Management Settings";
            this.managementSettingsToolStripMenuItem.Click += new System.EventHandler(this.managementSettingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // RefreshDeviceListButton
            // 
            this.RefreshDeviceListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshDeviceListButton.Location = new System.Drawing.Point(1167, 72);
            this.RefreshDeviceListButton.Name = "RefreshDeviceListButton";
            this.RefreshDeviceListButton.Size = new System.Drawing.Size(125, 27);
            this.RefreshDeviceListButton.TabIndex = 6;
            this.RefreshDeviceListButton.Text = "Refresh device list";
            this.RefreshDeviceListButton.UseVisualStyleBackColor = true;
            this.RefreshDeviceListButton.Click += new System.EventHandler(this.RefreshDeviceListButton_Click);
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.ipAddressControlTo);
            this.filterGroupBox.Controls.Add(this.label2);
            this.filterGroupBox.Controls.Add(this.label1);
            this.filterGroupBox.Controls.Add(this.ipAddressControlFrom);
            this.filterGroupBox.Controls.Add(this.deviceTypeComboBox);
            this.filterGroupBox.Controls.Add(this.ipAddressFilterCheckBox);
            this.filterGroupBox.Controls.Add(this.deviceTypeFilterCheckBox);
            this.filterGroupBox.Location = new System.Drawing.Point(37, 61);
            this.filterGroupBox.MinimumSize = new System.Drawing.Size(673, 45);
            this.filterGroupBox.Name = "filterGroupBox";
            this.filterGroupBox.Size = new System.Drawing.Size(673, 45);
            this.filterGroupBox.TabIndex = 3;
            this.filterGroupBox.TabStop = false;
            this.filterGroupBox.Text = "Filter By";
            // 
            // ipAddressControlTo
            // 
            this.ipAddressControlTo.AllowInternalTab = false;
            this.ipAddressControlTo.AutoHeight = true;
            this.ipAddressControlTo.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlTo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlTo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControlTo.Location = new System.Drawing.Point(552, 16);
            this.ipAddressControlTo.Margin = new System.Windows.Forms.Padding(4);
            this.ipAddressControlTo.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControlTo.Name = "ipAddressControlTo";
            this.ipAddressControlTo.ReadOnly = false;
            this.ipAddressControlTo.Size = new System.Drawing.Size(111, 20);
            this.ipAddressControlTo.TabIndex = 5;
            this.ipAddressControlTo.Text = "192.168.1.100";
            this.ipAddressControlTo.TextChanged += new System.EventHandler(this.FilterControlFrom_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(523, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(370, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "From:";
            // 
            // ipAddressControlFrom
            // 
            this.ipAddressControlFrom.AllowInternalTab = false;
            this.ipAddressControlFrom.AutoHeight = true;
            this.ipAddressControlFrom.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlFrom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlFrom.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControlFrom.Location = new System.Drawing.Point(409, 17);
            this.ipAddressControlFrom.Margin = new System.Windows.Forms.Padding(4);
            this.ipAddressControlFrom.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControlFrom.Name = "ipAddressControlFrom";
            this.ipAddressControlFrom.ReadOnly = false;
            this.ipAddressControlFrom.Size = new System.Drawing.Size(111, 20);
            this.ipAddressControlFrom.TabIndex = 4;
            this.ipAddressControlFrom.Text = "192.168.1.1";
            this.ipAddressControlFrom.TextChanged += new System.EventHandler(this.FilterControlFrom_TextChanged);
            // 
            // deviceTypeComboBox
            // 
            this.deviceTypeComboBox.DisplayMember = "Encoder";
            this.deviceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceTypeComboBox.FormattingEnabled = true;
            this.deviceTypeComboBox.Items.AddRange(new object[] {
            "Encoder",
            "Decoder"});
            this.deviceTypeComboBox.Location = new System.Drawing.Point(97, 16);
            this.deviceTypeComboBox.Name = "deviceTypeComboBox";
            this.deviceTypeComboBox.Size = new System.Drawing.Size(121, 21);
            this.deviceTypeComboBox.TabIndex = 2;
            this.deviceTypeComboBox.ValueMember = "Encoder";
            this.deviceTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.FilterControlFrom_TextChanged);
            // 
            // ipAddressFilterCheckBox
            // 
            this.ipAddressFilterCheckBox.AutoSize = true;
            this.ipAddressFilterCheckBox.Location = new System.Drawing.Point(243, 18);
            this.ipAddressFilterCheckBox.Name = "ipAddressFilterCheckBox";
            this.ipAddressFilterCheckBox.Size = new System.Drawing.Size(107, 17);
            this.ipAddressFilterCheckBox.TabIndex = 3;
            this.ipAddressFilterCheckBox.Text = "IP Address range";
            this.ipAddressFilterCheckBox.UseVisualStyleBackColor = true;
            this.ipAddressFilterCheckBox.CheckedChanged += new System.EventHandler(this.FilterControlFrom_TextChanged);
            // 
            // deviceTypeFilterCheckBox
            // 
            this.deviceTypeFilterCheckBox.AutoSize = true;
            this.deviceTypeFilterCheckBox.Location = new System.Drawing.Point(6, 18);
            this.deviceTypeFilterCheckBox.Name = "deviceTypeFilterCheckBox";
            this.deviceTypeFilterCheckBox.Size = new System.Drawing.Size(87, 17);
            this.deviceTypeFilterCheckBox.TabIndex = 1;
            this.deviceTypeFilterCheckBox.Text = "Device Type";
            this.deviceTypeFilterCheckBox.UseVisualStyleBackColor = true;
            this.deviceTypeFilterCheckBox.CheckedChanged += new System.EventHandler(this.FilterControlFrom_TextChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeight = 20;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.ContextMenuStrip = this.gridContextMenu;
            this.dataGridView.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dataGridView.Location = new System.Drawing.Point(12, 112);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(1288, 429);
            this.dataGridView.TabIndex = 7;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            this.dataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.launchWebBrowserToolStripMenuItem,
            this.setWebInterfaceUserPasswordToolStripMenuItem,
            this.setIPToolStripMenuItem,
            this.setDateAndTimeToolStripMenuItem,
            this.locateToggleBlinkLEDToolStripMenuItem,
            this.rebootToolStripMenuItem,
            this.removeFromListToolStripMenuItem});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(246, 158);
            // 
            // launchWebBrowserToolStripMenuItem
            // 
            this.launchWebBrowserToolStripMenuItem.Name = "launchWebBrowserToolStripMenuItem";
            this.launchWebBrowserToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.launchWebBrowserToolStripMenuItem.Text = "Launch web browser";
            this.launchWebBrowserToolStripMenuItem.Click += new System.EventHandler(this.launchWebBrowserToolStripMenuItem_Click);
            // 
            // setWebInterfaceUserPasswordToolStripMenuItem
            // 
            this.setWebInterfaceUserPasswordToolStripMenuItem.Name = "setWebInterfaceUserPasswordToolStripMenuItem";
            this.setWebInterfaceUserPasswordToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.setWebInterfaceUserPasswordToolStripMenuItem.Text = "Set web interface User/Password";
            this.setWebInterfaceUserPasswordToolStripMenuItem.Click += new System.EventHandler(this.setWebInterfaceUserPasswordToolStripMenuItem_Click);
            // 
            // setIPToolStripMenuItem
            // 
            this.setIPToolStripMenuItem.Name = "setIPToolStripMenuItem";
            this.setIPToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.setIPToolStripMenuItem.Text = "Set IP";
            this.setIPToolStripMenuItem.Click += new System.EventHandler(this.setIPToolStripMenuItem_Click);
            // 
            // setDateAndTimeToolStripMenuItem
            // 
            this.setDateAndTimeToolStripMenuItem.Name = "setDateAndTimeToolStripMenuItem";
            this.setDateAndTimeToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.setDateAndTimeToolStripMenuItem.Text = "Set date and time";
            // 
            // locateToggleBlinkLEDToolStripMenuItem
            // 
            this.locateToggleBlinkLEDToolStripMenuItem.Name = "locateToggleBlinkLEDToolStripMenuItem";
            this.locateToggleBlinkLEDToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.locateToggleBlinkLEDToolStripMenuItem.Text = "Locate - toggle blink LED";
            this.locateToggleBlinkLEDToolStripMenuItem.Click += new System.EventHandler(this.locateToggleBlinkLEDToolStripMenuItem_Click);
            // 
            // rebootToolStripMenuItem
            // 
            this.rebootToolStripMenuItem.Name = "rebootToolStripMenuItem";
            this.rebootToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.rebootToolStripMenuItem.Text = "Reboot";
            this.rebootToolStripMenuItem.Click += new System.EventHandler(this.rebootToolStripMenuItem_Click);
            // 
            // removeFromListToolStripMenuItem
            // 
            this.removeFromListToolStripMenuItem.Name = "removeFromListToolStripMenuItem";
            this.removeFromListToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.removeFromListToolStripMenuItem.Text = "Remove from List";
            this.removeFromListToolStripMenuItem.Click += new System.EventHandler(this.removeFromListToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(892, 558);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Number of managed devices:";
            // 
            // devicesCountLabel
            // 
            this.devicesCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.devicesCountLabel.AutoSize = true;
            this.devicesCountLabel.Location = new System.Drawing.Point(1058, 558);
            this.devicesCountLabel.Name = "devicesCountLabel";
            this.devicesCountLabel.Size = new System.Drawing.Size(13, 13);
            this.devicesCountLabel.TabIndex = 6;
            this.devicesCountLabel.Text = "0";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1101, 558);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Status:";
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(1147, 558);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(22, 13);
            this.statusLabel.TabIndex = 5;
            this.statusLabel.Text = "OK";
            // 
            // LabeLDiscover
            // 
            this.LabeLDiscover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabeLDiscover.AutoSize = true;
            this.LabeLDiscover.Location = new System.Drawing.Point(961, 80);
            this.LabeLDiscover.Name = "LabeLDiscover";
            this.LabeLDiscover.Size = new System.Drawing.Size(113, 13);
            this.LabeLDiscover.TabIndex = 8;
            this.LabeLDiscover.Text = "Last Discovered Time:";
            // 
            // LastDiscoveredTimeLabel
            // 
            this.LastDiscoveredTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LastDiscoveredTimeLabel.AutoSize = true;
            this.LastDiscoveredTimeLabel.Location = new System.Drawing.Point(1101, 81);
            this.LastDiscoveredTimeLabel.Name = "LastDiscoveredTimeLabel";
            this.LastDiscoveredTimeLabel.Size = new System.Drawing.Size(28, 13);
            this.LastDiscoveredTimeLabel.TabIndex = 8;
            this.LastDiscoveredTimeLabel.Text = "  :   :";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1312, 586);
            this.Controls.Add(this.LastDiscoveredTimeLabel);
            this.Controls.Add(this.LabeLDiscover);
            this.Controls.Add(this.devicesCountLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.filterGroupBox);
            this.Controls.Add(this.RefreshDeviceListButton);
            this.Controls.Add(this.mainMenuStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.MinimumSize = new System.Drawing.Size(1240, 625);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZALRALIO Management Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Click += new System.EventHandler(this.MainForm_Click);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.filterGroupBox.ResumeLayout(false);
            this.filterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem managementSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button RefreshDeviceListButton;
        private System.Windows.Forms.GroupBox filterGroupBox;
        private System.Windows.Forms.ComboBox deviceTypeComboBox;
        private System.Windows.Forms.CheckBox ipAddressFilterCheckBox;
        private System.Windows.Forms.CheckBox deviceTypeFilterCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label devicesCountLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem launchWebBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setWebInterfaceUserPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setDateAndTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locateToggleBlinkLEDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rebootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFromListToolStripMenuItem;
        private IPAddressControlLib.IPAddressControl ipAddressControlFrom;
        private IPAddressControlLib.IPAddressControl ipAddressControlTo;
        private System.Windows.Forms.Label LabeLDiscover;
        public System.Windows.Forms.Label LastDiscoveredTimeLabel;
    }
}
