using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class ConfirmationForm
{
	private void InitializeComponent()
	{
		titleLabel = new Label();
		messageLabel = new Label();
		bottomPanel = new Panel();
		okButton = new Button();
		cancelButton = new Button();
		bottomPanel.SuspendLayout();
		SuspendLayout();
		titleLabel.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);
		titleLabel.Location = new Point(16, 14);
		titleLabel.Name = "titleLabel";
		titleLabel.Size = new Size(300, 22);
		titleLabel.TabIndex = 0;
		titleLabel.Text = "Exit";
		messageLabel.Location = new Point(16, 44);
		messageLabel.Name = "messageLabel";
		messageLabel.Size = new Size(300, 20);
		messageLabel.TabIndex = 1;
		messageLabel.Text = "Do you really want to exit?";
		bottomPanel.BackColor = SystemColors.Control;
		bottomPanel.Controls.Add(okButton);
		bottomPanel.Controls.Add(cancelButton);
		bottomPanel.Dock = DockStyle.Bottom;
		bottomPanel.Location = new Point(0, 78);
		bottomPanel.Name = "bottomPanel";
		bottomPanel.Size = new Size(334, 44);
		bottomPanel.TabIndex = 2;
		okButton.Location = new Point(148, 9);
		okButton.Name = "okButton";
		okButton.Size = new Size(80, 26);
		okButton.TabIndex = 0;
		okButton.Text = "OK";
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += new EventHandler(OkButton_Click);
		cancelButton.Location = new Point(238, 9);
		cancelButton.Name = "cancelButton";
		cancelButton.Size = new Size(80, 26);
		cancelButton.TabIndex = 1;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += new EventHandler(CancelButton_Click);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		AcceptButton = okButton;
		BackColor = Color.White;
		CancelButton = cancelButton;
		ClientSize = new Size(334, 122);
		Controls.Add(titleLabel);
		Controls.Add(messageLabel);
		Controls.Add(bottomPanel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "ConfirmationForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Exit";
		bottomPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
}
