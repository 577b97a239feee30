namespace CallaLor
{
    partial class SetDeviceIPForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.deviceIPLabel = new System.Windows.Forms.Label();
            this.dhcpRadioButton = new System.Windows.Forms.RadioButton();
            this.staticRadioButton = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.label3 = new System.Windows.Forms.Label();
            this.subnetMaskControl = new IPAddressControlLib.IPAddressControl();
            this.label4 = new System.Windows.Forms.Label();
            this.defaultGatewayControl = new IPAddressControlLib.IPAddressControl();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device:";
            // 
            // deviceIPLabel
            // 
            this.deviceIPLabel.AutoSize = true;
            this.deviceIPLabel.Location = new System.Drawing.Point(120, 15);
            this.deviceIPLabel.Name = "deviceIPLabel";
            this.deviceIPLabel.Size = new System.Drawing.Size(0, 13);
            this.deviceIPLabel.TabIndex = 1;
            // 
            // dhcpRadioButton
            // 
            this.dhcpRadioButton.AutoSize = true;
            this.dhcpRadioButton.Location = new System.Drawing.Point(15, 40);
            this.dhcpRadioButton.Name = "dhcpRadioButton";
            this.dhcpRadioButton.Size = new System.Drawing.Size(200, 17);
            this.dhcpRadioButton.TabIndex = 2;
            this.dhcpRadioButton.Text = "Obtain an IP address automatically (DHCP)";
            this.dhcpRadioButton.UseVisualStyleBackColor = true;
            this.dhcpRadioButton.CheckedChanged += new System.EventHandler(this.dhcpRadioButton_CheckedChanged);
            // 
            // staticRadioButton
            // 
            this.staticRadioButton.AutoSize = true;
            this.staticRadioButton.Checked = true;
            this.staticRadioButton.Location = new System.Drawing.Point(15, 63);
            this.staticRadioButton.Name = "staticRadioButton";
            this.staticRadioButton.Size = new System.Drawing.Size(170, 17);
            this.staticRadioButton.TabIndex = 3;
            this.staticRadioButton.TabStop = true;
            this.staticRadioButton.Text = "Use the following IP address";
            this.staticRadioButton.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "IP address:";
            // 
            // ipAddressControl
            // 
            this.ipAddressControl.Location = new System.Drawing.Point(123, 90);
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.Size = new System.Drawing.Size(120, 20);
            this.ipAddressControl.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Subnet mask:";
            // 
            // subnetMaskControl
            // 
            this.subnetMaskControl.Location = new System.Drawing.Point(123, 116);
            this.subnetMaskControl.Name = "subnetMaskControl";
            this.subnetMaskControl.Size = new System.Drawing.Size(120, 20);
            this.subnetMaskControl.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Default gateway:";
            // 
            // defaultGatewayControl
            // 
            this.defaultGatewayControl.Location = new System.Drawing.Point(123, 142);
            this.defaultGatewayControl.Name = "defaultGatewayControl";
            this.defaultGatewayControl.Size = new System.Drawing.Size(120, 20);
            this.defaultGatewayControl.TabIndex = 9;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(87, 180);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(168, 180);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SetDeviceIPForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.deviceIPLabel);
            this.Controls.Add(this.dhcpRadioButton);
            this.Controls.Add(this.staticRadioButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ipAddressControl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.subnetMaskControl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.defaultGatewayControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDeviceIPForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set IP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label deviceIPLabel;
        private System.Windows.Forms.RadioButton dhcpRadioButton;
        private System.Windows.Forms.RadioButton staticRadioButton;
        private System.Windows.Forms.Label label2;
        private IPAddressControlLib.IPAddressControl ipAddressControl;
        private System.Windows.Forms.Label label3;
        private IPAddressControlLib.IPAddressControl subnetMaskControl;
        private System.Windows.Forms.Label label4;
        private IPAddressControlLib.IPAddressControl defaultGatewayControl;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
