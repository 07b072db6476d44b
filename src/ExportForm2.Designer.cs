using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using TreeksLicensingLibrary2.EasyIntegration;

partial class ExportForm2
{
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ExportForm2));
		cancelButton = new Button();
		exportButton = new Button();
		optionGroupBox = new GroupBox();
		optionComboBox = new ComboBox();
		browsePictureBox = new PictureBox();
		destinationTextBox = new TextBox();
		destinationLabel = new Label();
		destinationGroupBox = new GroupBox();
		folderBrowserDialog = new FolderBrowserDialog();
		formatGroupBox = new GroupBox();
		formatComboBox = new ComboBox();
		optionGroupBox.SuspendLayout();
		((ISupportInitialize)browsePictureBox).BeginInit();
		destinationGroupBox.SuspendLayout();
		formatGroupBox.SuspendLayout();
		SuspendLayout();
		cancelButton.BackColor = Color.White;
		cancelButton.FlatStyle = FlatStyle.Flat;
		cancelButton.Font = new Font(StringLookup.afw(-606340826), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cancelButton.ForeColor = Color.FromArgb(51, 51, 51);
		cancelButton.Location = new Point(336, 229);
		cancelButton.Name = StringLookup.afw(-606347914);
		cancelButton.Size = new Size(105, 31);
		cancelButton.TabIndex = 30;
		cancelButton.Text = StringLookup.afw(-606339800);
		cancelButton.UseVisualStyleBackColor = false;
		cancelButton.Click += new EventHandler(CancelButton_Click);
		exportButton.BackColor = Color.White;
		exportButton.FlatStyle = FlatStyle.Flat;
		exportButton.Font = new Font(StringLookup.afw(-606340826), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		exportButton.ForeColor = Color.FromArgb(51, 51, 51);
		exportButton.ImageAlign = ContentAlignment.MiddleRight;
		exportButton.Location = new Point(495, 229);
		exportButton.Name = StringLookup.afw(-606347773);
		exportButton.Size = new Size(105, 31);
		exportButton.TabIndex = 31;
		exportButton.Text = StringLookup.afw(-606343458);
		exportButton.UseVisualStyleBackColor = false;
		exportButton.Click += new EventHandler(ExportButton_Click);
		optionGroupBox.Controls.Add(optionComboBox);
		optionGroupBox.Location = new Point(305, 12);
		optionGroupBox.Margin = new Padding(4, 3, 4, 3);
		optionGroupBox.Name = StringLookup.afw(-606347757);
		optionGroupBox.Padding = new Padding(4, 3, 4, 3);
		optionGroupBox.Size = new Size(295, 78);
		optionGroupBox.TabIndex = 29;
		optionGroupBox.TabStop = false;
		optionGroupBox.Text = StringLookup.afw(-606350167);
		optionComboBox.Font = new Font(StringLookup.afw(-606340826), 9.25f);
		optionComboBox.FormattingEnabled = true;
		optionComboBox.Items.AddRange(new object[]
		{
			StringLookup.afw(-606345358),
			StringLookup.afw(-606345408),
			StringLookup.afw(-606349151),
			StringLookup.afw(-606349122),
			StringLookup.afw(-606349153),
			StringLookup.afw(-606349117),
			StringLookup.afw(-606349273),
			StringLookup.afw(-606349301)
		});
		optionComboBox.Location = new Point(16, 35);
		optionComboBox.Margin = new Padding(4, 3, 4, 3);
		optionComboBox.Name = StringLookup.afw(-606350177);
		optionComboBox.Size = new Size(255, 23);
		optionComboBox.TabIndex = 0;
		optionComboBox.Text = StringLookup.afw(-606345358);
		browsePictureBox.Image = (Image)componentResourceManager.GetObject(StringLookup.afw(-606347276));
		browsePictureBox.Location = new Point(517, 23);
		browsePictureBox.Margin = new Padding(4, 3, 4, 3);
		browsePictureBox.Name = StringLookup.afw(-606347319);
		browsePictureBox.Size = new Size(48, 46);
		browsePictureBox.TabIndex = 2;
		browsePictureBox.TabStop = false;
		browsePictureBox.Click += new EventHandler(BrowsePictureBox_Click);
		browsePictureBox.MouseEnter += new EventHandler(BrowsePictureBox_MouseEnter);
		browsePictureBox.MouseLeave += new EventHandler(BrowsePictureBox_MouseLeave);
		destinationTextBox.BackColor = Color.White;
		destinationTextBox.Font = new Font(StringLookup.afw(-606340826), 10f);
		destinationTextBox.Location = new Point(134, 38);
		destinationTextBox.Margin = new Padding(4, 3, 4, 3);
		destinationTextBox.Name = StringLookup.afw(-606347308);
		destinationTextBox.ReadOnly = true;
		destinationTextBox.Size = new Size(375, 23);
		destinationTextBox.TabIndex = 1;
		destinationLabel.AutoSize = true;
		destinationLabel.Location = new Point(11, 43);
		destinationLabel.Margin = new Padding(4, 0, 4, 0);
		destinationLabel.Name = StringLookup.afw(-606340793);
		destinationLabel.Size = new Size(118, 13);
		destinationLabel.TabIndex = 0;
		destinationLabel.Text = StringLookup.afw(-606350094);
		destinationGroupBox.Controls.Add(browsePictureBox);
		destinationGroupBox.Controls.Add(destinationTextBox);
		destinationGroupBox.Controls.Add(destinationLabel);
		destinationGroupBox.Location = new Point(11, 113);
		destinationGroupBox.Margin = new Padding(4, 3, 4, 3);
		destinationGroupBox.Name = StringLookup.afw(-606347377);
		destinationGroupBox.Padding = new Padding(4, 3, 4, 3);
		destinationGroupBox.Size = new Size(589, 87);
		destinationGroupBox.TabIndex = 28;
		destinationGroupBox.TabStop = false;
		destinationGroupBox.Text = StringLookup.afw(-606347361);
		formatGroupBox.Controls.Add(formatComboBox);
		formatGroupBox.Location = new Point(11, 12);
		formatGroupBox.Margin = new Padding(4, 3, 4, 3);
		formatGroupBox.Name = StringLookup.afw(-606347478);
		formatGroupBox.Padding = new Padding(4, 3, 4, 3);
		formatGroupBox.Size = new Size(271, 78);
		formatGroupBox.TabIndex = 27;
		formatGroupBox.TabStop = false;
		formatGroupBox.Text = StringLookup.afw(-606350128);
		formatComboBox.Font = new Font(StringLookup.afw(-606340826), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		formatComboBox.FormattingEnabled = true;
		formatComboBox.Items.AddRange(new object[]
		{
			StringLookup.afw(-606348854),
			StringLookup.afw(-606348598),
			StringLookup.afw(-606350365),
			StringLookup.afw(-606350397),
			StringLookup.afw(-606348677),
			StringLookup.afw(-606350343),
			StringLookup.afw(-606350388),
			StringLookup.afw(-606350378)
		});
		formatComboBox.Location = new Point(16, 33);
		formatComboBox.Name = StringLookup.afw(-606347506);
		formatComboBox.Size = new Size(207, 23);
		formatComboBox.TabIndex = 28;
		formatComboBox.Text = StringLookup.afw(-606347423);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		ClientSize = new Size(609, 279);
		Controls.Add(cancelButton);
		Controls.Add(exportButton);
		Controls.Add(optionGroupBox);
		Controls.Add(destinationGroupBox);
		Controls.Add(formatGroupBox);
		Icon = (Icon)componentResourceManager.GetObject(StringLookup.afw(-606340418));
		MaximizeBox = false;
		MaximumSize = new Size(625, 318);
		MinimizeBox = false;
		MinimumSize = new Size(625, 318);
		Name = StringLookup.afw(-606350292);
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringLookup.afw(-606350333);
		optionGroupBox.ResumeLayout(false);
		((ISupportInitialize)browsePictureBox).EndInit();
		destinationGroupBox.ResumeLayout(false);
		destinationGroupBox.PerformLayout();
		formatGroupBox.ResumeLayout(false);
		ResumeLayout(false);
	}
}
