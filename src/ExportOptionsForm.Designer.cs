public sealed partial class ExportOptionsForm
{
	private void InitializeComponent()
	{
		components = new global::System.ComponentModel.Container();
		splitContainer = new global::System.Windows.Forms.SplitContainer();
		folderTreeView = new global::System.Windows.Forms.TreeView();
		treeContextMenu = new global::System.Windows.Forms.ContextMenuStrip(components);
		checkMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		uncheckMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		checkAllMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		uncheckAllMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		expandMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		collapseMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		optionsPanel = new global::System.Windows.Forms.Panel();
		allFoldersRadioButton = new global::System.Windows.Forms.RadioButton();
		selectedFoldersRadioButton = new global::System.Windows.Forms.RadioButton();
		formatGroupBox = new global::System.Windows.Forms.GroupBox();
		formatComboBox = new global::System.Windows.Forms.ComboBox();
		namingComboBox = new global::System.Windows.Forms.ComboBox();
		splitGroupBox = new global::System.Windows.Forms.GroupBox();
		splitPanel = new global::System.Windows.Forms.Panel();
		splitCheckBox = new global::System.Windows.Forms.CheckBox();
		splitLabel = new global::System.Windows.Forms.Label();
		splitSizeNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
		splitUnitComboBox = new global::System.Windows.Forms.ComboBox();
		destinationGroupBox = new global::System.Windows.Forms.GroupBox();
		destinationTextBox = new global::System.Windows.Forms.TextBox();
		browsePictureBox = new global::System.Windows.Forms.PictureBox();
		folderBrowserDialog = new global::System.Windows.Forms.FolderBrowserDialog();
		actionGroupBox = new global::System.Windows.Forms.GroupBox();
		exportButton = new global::System.Windows.Forms.Button();
		cancelButton = new global::System.Windows.Forms.Button();
		((global::System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
		splitContainer.Panel1.SuspendLayout();
		splitContainer.Panel2.SuspendLayout();
		splitContainer.SuspendLayout();
		treeContextMenu.SuspendLayout();
		optionsPanel.SuspendLayout();
		formatGroupBox.SuspendLayout();
		splitGroupBox.SuspendLayout();
		splitPanel.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)splitSizeNumericUpDown).BeginInit();
		destinationGroupBox.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)browsePictureBox).BeginInit();
		actionGroupBox.SuspendLayout();
		SuspendLayout();
		splitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
		splitContainer.Name = "splitContainer";
		splitContainer.Panel1.Controls.Add(folderTreeView);
		splitContainer.Panel2.Controls.Add(optionsPanel);
		splitContainer.Size = new global::System.Drawing.Size(684, 381);
		splitContainer.SplitterDistance = 260;
		splitContainer.TabIndex = 0;
		folderTreeView.CheckBoxes = true;
		folderTreeView.ContextMenuStrip = treeContextMenu;
		folderTreeView.Dock = global::System.Windows.Forms.DockStyle.Fill;
		folderTreeView.HideSelection = false;
		folderTreeView.Name = "folderTreeView";
		folderTreeView.TabIndex = 0;
		treeContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
		{
			checkMenuItem,
			uncheckMenuItem,
			checkAllMenuItem,
			uncheckAllMenuItem,
			expandMenuItem,
			collapseMenuItem
		});
		treeContextMenu.Name = "treeContextMenu";
		checkMenuItem.Name = "checkMenuItem";
		checkMenuItem.Text = "Check";
		checkMenuItem.Click += new global::System.EventHandler(CheckMenuItem_Click);
		uncheckMenuItem.Name = "uncheckMenuItem";
		uncheckMenuItem.Text = "Uncheck";
		uncheckMenuItem.Click += new global::System.EventHandler(UncheckMenuItem_Click);
		checkAllMenuItem.Name = "checkAllMenuItem";
		checkAllMenuItem.Text = "Check all";
		checkAllMenuItem.Click += new global::System.EventHandler(CheckAllMenuItem_Click);
		uncheckAllMenuItem.Name = "uncheckAllMenuItem";
		uncheckAllMenuItem.Text = "Uncheck all";
		uncheckAllMenuItem.Click += new global::System.EventHandler(UncheckAllMenuItem_Click);
		expandMenuItem.Name = "expandMenuItem";
		expandMenuItem.Text = "Expand all";
		expandMenuItem.Click += new global::System.EventHandler(ExpandMenuItem_Click);
		collapseMenuItem.Name = "collapseMenuItem";
		collapseMenuItem.Text = "Collapse all";
		collapseMenuItem.Click += new global::System.EventHandler(CollapseMenuItem_Click);
		optionsPanel.Controls.Add(formatGroupBox);
		optionsPanel.Controls.Add(splitGroupBox);
		optionsPanel.Controls.Add(destinationGroupBox);
		optionsPanel.Controls.Add(actionGroupBox);
		optionsPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
		optionsPanel.Name = "optionsPanel";
		optionsPanel.TabIndex = 0;
		formatGroupBox.Controls.Add(allFoldersRadioButton);
		formatGroupBox.Controls.Add(selectedFoldersRadioButton);
		formatGroupBox.Controls.Add(formatComboBox);
		formatGroupBox.Controls.Add(namingComboBox);
		formatGroupBox.Location = new global::System.Drawing.Point(8, 4);
		formatGroupBox.Name = "formatGroupBox";
		formatGroupBox.Size = new global::System.Drawing.Size(404, 108);
		formatGroupBox.TabIndex = 0;
		formatGroupBox.TabStop = false;
		formatGroupBox.Text = "Format";
		allFoldersRadioButton.AutoSize = true;
		allFoldersRadioButton.Checked = true;
		allFoldersRadioButton.Location = new global::System.Drawing.Point(12, 20);
		allFoldersRadioButton.Name = "allFoldersRadioButton";
		allFoldersRadioButton.TabIndex = 0;
		allFoldersRadioButton.TabStop = true;
		allFoldersRadioButton.Text = "All folders";
		selectedFoldersRadioButton.AutoSize = true;
		selectedFoldersRadioButton.Location = new global::System.Drawing.Point(160, 20);
		selectedFoldersRadioButton.Name = "selectedFoldersRadioButton";
		selectedFoldersRadioButton.TabIndex = 1;
		selectedFoldersRadioButton.Text = "Selected folders";
		formatComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		formatComboBox.FormattingEnabled = true;
		formatComboBox.Items.AddRange(new object[]
		{
			StringLookup.afw(-606348834),
			StringLookup.afw(-606349234),
			StringLookup.afw(-606349224),
			StringLookup.afw(-606348881),
			StringLookup.afw(-606348767),
			StringLookup.afw(-606348691),
			StringLookup.afw(-606348305),
			StringLookup.afw(-606348531)
		});
		formatComboBox.Location = new global::System.Drawing.Point(12, 46);
		formatComboBox.Name = "formatComboBox";
		formatComboBox.Size = new global::System.Drawing.Size(380, 21);
		formatComboBox.TabIndex = 2;
		formatComboBox.SelectedIndex = 0;
		namingComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		namingComboBox.FormattingEnabled = true;
		namingComboBox.Items.AddRange(new object[]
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
		namingComboBox.Location = new global::System.Drawing.Point(12, 76);
		namingComboBox.Name = "namingComboBox";
		namingComboBox.Size = new global::System.Drawing.Size(380, 21);
		namingComboBox.TabIndex = 3;
		namingComboBox.SelectedIndex = 0;
		splitGroupBox.Controls.Add(splitPanel);
		splitGroupBox.Location = new global::System.Drawing.Point(8, 118);
		splitGroupBox.Name = "splitGroupBox";
		splitGroupBox.Size = new global::System.Drawing.Size(404, 58);
		splitGroupBox.TabIndex = 1;
		splitGroupBox.TabStop = false;
		splitGroupBox.Text = "Split";
		splitPanel.Controls.Add(splitCheckBox);
		splitPanel.Controls.Add(splitLabel);
		splitPanel.Controls.Add(splitSizeNumericUpDown);
		splitPanel.Controls.Add(splitUnitComboBox);
		splitPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
		splitPanel.Name = "splitPanel";
		splitPanel.TabIndex = 0;
		splitCheckBox.AutoSize = true;
		splitCheckBox.Location = new global::System.Drawing.Point(8, 10);
		splitCheckBox.Name = "splitCheckBox";
		splitCheckBox.TabIndex = 0;
		splitCheckBox.Text = "Split the PST file";
		splitLabel.AutoSize = true;
		splitLabel.Location = new global::System.Drawing.Point(150, 12);
		splitLabel.Name = "splitLabel";
		splitLabel.TabIndex = 1;
		splitLabel.Text = "Part size";
		splitSizeNumericUpDown.Location = new global::System.Drawing.Point(210, 9);
		splitSizeNumericUpDown.Maximum = new decimal(100000);
		splitSizeNumericUpDown.Minimum = new decimal(1);
		splitSizeNumericUpDown.Name = "splitSizeNumericUpDown";
		splitSizeNumericUpDown.Size = new global::System.Drawing.Size(90, 20);
		splitSizeNumericUpDown.TabIndex = 2;
		splitSizeNumericUpDown.Value = new decimal(1024);
		splitUnitComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		splitUnitComboBox.FormattingEnabled = true;
		splitUnitComboBox.Items.AddRange(new object[]
		{
			StringLookup.afw(-606347625),
			"GB"
		});
		splitUnitComboBox.Location = new global::System.Drawing.Point(306, 9);
		splitUnitComboBox.Name = "splitUnitComboBox";
		splitUnitComboBox.Size = new global::System.Drawing.Size(86, 21);
		splitUnitComboBox.TabIndex = 3;
		splitUnitComboBox.SelectedIndex = 0;
		destinationGroupBox.Controls.Add(destinationTextBox);
		destinationGroupBox.Controls.Add(browsePictureBox);
		destinationGroupBox.Location = new global::System.Drawing.Point(8, 182);
		destinationGroupBox.Name = "destinationGroupBox";
		destinationGroupBox.Size = new global::System.Drawing.Size(404, 64);
		destinationGroupBox.TabIndex = 2;
		destinationGroupBox.TabStop = false;
		destinationGroupBox.Text = "Destination";
		destinationTextBox.BackColor = global::System.Drawing.Color.White;
		destinationTextBox.Location = new global::System.Drawing.Point(12, 26);
		destinationTextBox.Name = "destinationTextBox";
		destinationTextBox.ReadOnly = true;
		destinationTextBox.Size = new global::System.Drawing.Size(330, 20);
		destinationTextBox.TabIndex = 0;
		browsePictureBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
		browsePictureBox.Cursor = global::System.Windows.Forms.Cursors.Hand;
		browsePictureBox.Location = new global::System.Drawing.Point(350, 18);
		browsePictureBox.Name = "browsePictureBox";
		browsePictureBox.Size = new global::System.Drawing.Size(40, 36);
		browsePictureBox.TabIndex = 1;
		browsePictureBox.TabStop = false;
		browsePictureBox.Click += new global::System.EventHandler(BrowsePictureBox_Click);
		actionGroupBox.Controls.Add(exportButton);
		actionGroupBox.Controls.Add(cancelButton);
		actionGroupBox.Location = new global::System.Drawing.Point(8, 252);
		actionGroupBox.Name = "actionGroupBox";
		actionGroupBox.Size = new global::System.Drawing.Size(404, 60);
		actionGroupBox.TabIndex = 3;
		actionGroupBox.TabStop = false;
		exportButton.Location = new global::System.Drawing.Point(176, 18);
		exportButton.Name = "exportButton";
		exportButton.Size = new global::System.Drawing.Size(105, 31);
		exportButton.TabIndex = 0;
		exportButton.Text = "Export";
		exportButton.UseVisualStyleBackColor = true;
		exportButton.Click += new global::System.EventHandler(ExportButton_Click);
		cancelButton.Location = new global::System.Drawing.Point(287, 18);
		cancelButton.Name = "cancelButton";
		cancelButton.Size = new global::System.Drawing.Size(105, 31);
		cancelButton.TabIndex = 1;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += new global::System.EventHandler(CancelButton_Click);
		folderBrowserDialog.ShowNewFolderButton = true;
		AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		BackColor = global::System.Drawing.Color.White;
		ClientSize = new global::System.Drawing.Size(684, 381);
		Controls.Add(splitContainer);
		Name = "ExportOptionsForm";
		StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Export folders";
		splitContainer.Panel1.ResumeLayout(false);
		splitContainer.Panel2.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
		splitContainer.ResumeLayout(false);
		treeContextMenu.ResumeLayout(false);
		optionsPanel.ResumeLayout(false);
		formatGroupBox.ResumeLayout(false);
		formatGroupBox.PerformLayout();
		splitGroupBox.ResumeLayout(false);
		splitPanel.ResumeLayout(false);
		splitPanel.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)splitSizeNumericUpDown).EndInit();
		destinationGroupBox.ResumeLayout(false);
		destinationGroupBox.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)browsePictureBox).EndInit();
		actionGroupBox.ResumeLayout(false);
		ResumeLayout(false);
	}
}
