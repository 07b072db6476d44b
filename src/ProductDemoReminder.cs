/*
 * Shows a fixed-size dialog with one message label and a Close button, which is also the accept
 * button, so pressing Enter closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Tells the user that this is the demo version, in which a full licence is needed for the action
/// just asked for.
/// </summary>
public sealed class ProductDemoReminder : Form
{
	private Label messageLabel;

	private Button closeButton;

	public ProductDemoReminder()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		messageLabel = new Label();
		closeButton = new Button();
		SuspendLayout();
		messageLabel.Location = new Point(16, 16);
		messageLabel.Name = "messageLabel";
		messageLabel.Size = new Size(320, 48);
		messageLabel.TabIndex = 0;
		messageLabel.Text = "This is the demo version. Buy a licence and register it to use this feature.";
		closeButton.Location = new Point(256, 72);
		closeButton.Name = "closeButton";
		closeButton.Size = new Size(80, 26);
		closeButton.TabIndex = 1;
		closeButton.Text = "Close";
		closeButton.UseVisualStyleBackColor = true;
		closeButton.Click += new EventHandler(CloseButton_Click);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		AcceptButton = closeButton;
		BackColor = Color.White;
		ClientSize = new Size(352, 110);
		Controls.Add(messageLabel);
		Controls.Add(closeButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "ProductDemoReminder";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Demo Version";
		ResumeLayout(false);
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		Close();
	}
}
