namespace CallaLor
{
    partial class AdavncedManagmentSettingsForm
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
            this.interfaceGroupBox = new System.Windows.Forms.GroupBox();
            this.allWiredRadioButton = new System.Windows.Forms.RadioButton();
            this.interfaceRadioButton = new System.Windows.Forms.RadioButton();
            this.interfacesComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.refreshIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.interfaceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // interfaceGroupBox
            // 
            this.interfaceGroupBox.Controls.Add(this.allWiredRadioButton);
            this.interfaceGroupBox.Controls.Add(this.interfaceRadioButton);
            this.interfaceGroupBox.Controls.Add(this.interfacesComboBox);
            this.interfaceGroupBox.Location = new System.Drawing.Point(12, 12);
            this.interfaceGroupBox.Name = "interfaceGroupBox";
            this.interfaceGroupBox.Size = new System.Drawing.Size(280, 80);
            this.interfaceGroupBox.TabIndex = 0;
            this.interfaceGroupBox.TabStop = false;
            this.interfaceGroupBox.Text = "Network interface";
            // 
            // allWiredRadioButton
            // 
            this.allWiredRadioButton.AutoSize = true;
            this.allWiredRadioButton.Checked = true;
            this.allWiredRadioButton.Location = new System.Drawing.Point(10, 22);
            this.allWiredRadioButton.Name = "allWiredRadioButton";
            this.allWiredRadioButton.Size = new System.Drawing.Size(140, 17);
            this.allWiredRadioButton.TabIndex = 0;
            this.allWiredRadioButton.TabStop = true;
            this.allWiredRadioButton.Text = "All wired interfaces";
            this.allWiredRadioButton.UseVisualStyleBackColor = true;
            this.allWiredRadioButton.CheckedChanged += new System.EventHandler(this.allWiredRadioButton_CheckedChanged);
            // 
            // interfaceRadioButton
            // 
            this.interfaceRadioButton.AutoSize = true;
            this.interfaceRadioButton.Location = new System.Drawing.Point(10, 48);
            this.interfaceRadioButton.Name = "interfaceRadioButton";
            this.interfaceRadioButton.Size = new System.Drawing.Size(100, 17);
            this.interfaceRadioButton.TabIndex = 1;
            this.interfaceRadioButton.Text = "This interface:";
            this.interfaceRadioButton.UseVisualStyleBackColor = true;
            // 
            // interfacesComboBox
            // 
            this.interfacesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.interfacesComboBox.Enabled = false;
            this.interfacesComboBox.Location = new System.Drawing.Point(120, 47);
            this.interfacesComboBox.Name = "interfacesComboBox";
            this.interfacesComboBox.Size = new System.Drawing.Size(150, 21);
            this.interfacesComboBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Refresh interval:";
            // 
            // refreshIntervalNumericUpDown
            // 
            this.refreshIntervalNumericUpDown.Location = new System.Drawing.Point(132, 106);
            this.refreshIntervalNumericUpDown.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.refreshIntervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refreshIntervalNumericUpDown.Name = "refreshIntervalNumericUpDown";
            this.refreshIntervalNumericUpDown.Size = new System.Drawing.Size(60, 20);
            this.refreshIntervalNumericUpDown.TabIndex = 2;
            this.refreshIntervalNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "seconds";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(136, 142);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(217, 142);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AdavncedManagmentSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(304, 177);
            this.Controls.Add(this.interfaceGroupBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refreshIntervalNumericUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdavncedManagmentSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Management Settings";
            this.interfaceGroupBox.ResumeLayout(false);
            this.interfaceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refreshIntervalNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox interfaceGroupBox;
        private System.Windows.Forms.RadioButton allWiredRadioButton;
        private System.Windows.Forms.RadioButton interfaceRadioButton;
        private System.Windows.Forms.ComboBox interfacesComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown refreshIntervalNumericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
