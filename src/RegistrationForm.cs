/*
 * Lays out a fixed dialog with a logo, a key text box and a Submit button, then passes the typed
 * key to the licensing library for activation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class RegistrationForm : global::System.Windows.Forms.Form
{
	private void InitializeComponent()
	{
		logoPictureBox = new PictureBox();
		keyGroupBox = new GroupBox();
		keyLabel = new Label();
		keyTextBox = new TextBox();
		bottomPanel = new Panel();
		submitButton = new Button();
		((ISupportInitialize)logoPictureBox).BeginInit();
		keyGroupBox.SuspendLayout();
		bottomPanel.SuspendLayout();
		SuspendLayout();
		logoPictureBox.Location = new Point(16, 16);
		logoPictureBox.Name = "logoPictureBox";
		logoPictureBox.Size = new Size(64, 64);
		logoPictureBox.TabIndex = 0;
		logoPictureBox.TabStop = false;
		keyGroupBox.Controls.Add(keyLabel);
		keyGroupBox.Controls.Add(keyTextBox);
		keyGroupBox.Location = new Point(96, 12);
		keyGroupBox.Name = "keyGroupBox";
		keyGroupBox.Size = new Size(330, 84);
		keyGroupBox.TabIndex = 1;
		keyGroupBox.TabStop = false;
		keyGroupBox.Text = "Licence key";
		keyLabel.Location = new Point(12, 22);
		keyLabel.Name = "keyLabel";
		keyLabel.Size = new Size(306, 18);
		keyLabel.TabIndex = 0;
		keyLabel.Text = "Enter the licence key you received:";
		keyTextBox.Location = new Point(12, 46);
		keyTextBox.Name = "keyTextBox";
		keyTextBox.Size = new Size(306, 20);
		keyTextBox.TabIndex = 1;
		bottomPanel.BackColor = SystemColors.Control;
		bottomPanel.Controls.Add(submitButton);
		bottomPanel.Dock = DockStyle.Bottom;
		bottomPanel.Location = new Point(0, 108);
		bottomPanel.Name = "bottomPanel";
		bottomPanel.Size = new Size(440, 44);
		bottomPanel.TabIndex = 2;
		submitButton.Location = new Point(346, 9);
		submitButton.Name = "submitButton";
		submitButton.Size = new Size(80, 26);
		submitButton.TabIndex = 0;
		submitButton.Text = "Submit";
		submitButton.UseVisualStyleBackColor = true;
		submitButton.Click += new EventHandler(SubmitButton_Click);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		AcceptButton = submitButton;
		BackColor = Color.White;
		ClientSize = new Size(440, 152);
		Controls.Add(logoPictureBox);
		Controls.Add(keyGroupBox);
		Controls.Add(bottomPanel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "RegistrationForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Register";
		((ISupportInitialize)logoPictureBox).EndInit();
		keyGroupBox.ResumeLayout(false);
		keyGroupBox.PerformLayout();
		bottomPanel.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// An empty key is refused here; any other key goes to the licensing library, and the form
	/// closes only when it accepts the key.
	/// </summary>
	private void SubmitButton_Click(object sender, EventArgs e)
	{
		// Because of the trim, a key made only of spaces counts as empty and is refused before the
		// library is called.
		string key = keyTextBox.Text.Trim();
		bool noKey = key == string.Empty;
		if (noKey)
		{
			MessageBox.Show("Enter your licence key.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// A new interface is built on each click from the licence data and a looked-up string.
		global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface licensing = new global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface(global::LicenseConfig.GetLicenseData(), StringLookup.Get(-606340955));
		bool activated = licensing.ActivateLicense(key);
		if (activated)
		{
			MessageBox.Show("The licence key has been activated. Restart the program to use it.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			Close();
		}
		else
		{
			MessageBox.Show("The licence key is not valid.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
