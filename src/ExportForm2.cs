/*
 * Collects an export format, an option and a destination folder from the user, then passes the
 * held messages to an ExportDialog that does the export. Constructors store the messages and
 * optional source details. The browse picture fills the read-only destination box.
 * ExportButton_Click checks the license, validates the destination, creates a subfolder under it,
 * maps the chosen format to a format token, and shows ExportDialog modally before closing this
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using TreeksLicensingLibrary2.EasyIntegration;

public sealed partial class ExportForm2 : Form
{
	/// <summary>
	/// Passed unchanged to ExportDialog; stays null unless the three-argument constructor is used.
	/// </summary>
	private string sourcePath;

	private string itemType;

	private Button cancelButton;

	private Button exportButton;

	private GroupBox optionGroupBox;

	private ComboBox optionComboBox;

	private PictureBox browsePictureBox;

	private TextBox destinationTextBox;

	private Label destinationLabel;

	private GroupBox destinationGroupBox;

	private FolderBrowserDialog folderBrowserDialog;

	private GroupBox formatGroupBox;

	private ComboBox formatComboBox;

	/// <summary>
	/// Starts as an empty list so the single-message constructor can add to it; the list
	/// constructors replace it with the caller's list rather than a copy.
	/// </summary>
	private List<MapiMessage> messages = new List<MapiMessage>();

	/// <summary>
	/// Created during field initialization, before any constructor body runs, so MyLicense can be
	/// read in ExportButton_Click.
	/// </summary>
	private TLLInterface licenseInterface = new TLLInterface(LicenseConfig.ajy(), StringLookup.afw(-606340955));

	private IContainer components = null;

	public ExportForm2(List<MapiMessage> messageList, string sourcePath, string itemType)
	{
		InitializeComponent();
		messages = messageList;
		this.sourcePath = sourcePath;
		this.itemType = itemType;
	}

	public ExportForm2(List<MapiMessage> messageList)
	{
		InitializeComponent();
		messages = messageList;
	}

	public ExportForm2(MapiMessage message)
	{
		InitializeComponent();
		// Adds to the field-initialized list, giving a one-item export set.
		messages.Add(message);
	}

	private void BrowsePictureBox_MouseEnter(object sender, EventArgs e)
	{
		browsePictureBox.Image = LicenseConfig.zx();
	}

	private void BrowsePictureBox_MouseLeave(object sender, EventArgs e)
	{
		browsePictureBox.Image = LicenseConfig.zw();
	}

	private void BrowsePictureBox_Click(object sender, EventArgs e)
	{
		// The destination text box is read-only, so this dialog is the only way to set the path.
		bool folderChosen = folderBrowserDialog.ShowDialog() == DialogResult.OK;
		if (folderChosen)
		{
			destinationTextBox.Text = folderBrowserDialog.SelectedPath;
		}
	}

	private void CancelButton_MouseEnter(object sender, EventArgs e)
	{
		cancelButton.BackColor = Color.FromArgb(67, 130, 197);
		cancelButton.ForeColor = Color.White;
	}

	private void CancelButton_MouseLeave(object sender, EventArgs e)
	{
		cancelButton.BackColor = Color.White;
		cancelButton.ForeColor = Color.FromArgb(67, 130, 197);
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	private void ExportButton_MouseEnter(object sender, EventArgs e)
	{
		exportButton.BackColor = Color.FromArgb(67, 130, 197);
		exportButton.ForeColor = Color.White;
	}

	private void ExportButton_MouseLeave(object sender, EventArgs e)
	{
		exportButton.BackColor = Color.White;
		exportButton.ForeColor = Color.FromArgb(67, 130, 197);
	}

	private void ExportButton_Click(object sender, EventArgs e)
	{
		// A missing license or a demo license blocks the export and opens registration instead;
		// the button stays enabled because it is not yet disabled here.
		bool needsRegistration = licenseInterface.MyLicense == null || licenseInterface.MyLicense.IsDemo;
		if (needsRegistration)
		{
			RegistrationForm registrationForm = new RegistrationForm();
			registrationForm.ShowDialog();
			return;
		}
		// Disabled to block a second click while the export runs; every early return below
		// re-enables it.
		exportButton.Enabled = false;
		bool noDestination = destinationTextBox.Text == string.Empty || destinationTextBox.Text == null;
		if (noDestination)
		{
			MessageBox.Show(StringLookup.afw(-606350768), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			exportButton.Enabled = true;
			return;
		}
		// CreateDirectory also succeeds when the folder already exists, so repeated exports into
		// the same destination reuse it.
		Directory.CreateDirectory(destinationTextBox.Text + StringLookup.afw(-606350451));
		string exportFolder = destinationTextBox.Text + StringLookup.afw(-606350451);
		// Each of the eight format entries added in InitializeComponent has its own branch, and
		// each passes a different format token as the last ExportDialog argument; the option combo
		// text is passed as typed or selected.
		if (formatComboBox.SelectedItem == StringLookup.afw(-606348854))
		{
			ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606348834));
			exportDialog.ShowDialog();
		}
		else
		{
			if (formatComboBox.SelectedItem == StringLookup.afw(-606350365))
			{
				ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606350356));
				exportDialog.ShowDialog();
			}
			else
			{
				if (formatComboBox.SelectedItem == StringLookup.afw(-606350343))
				{
					ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606348869));
					exportDialog.ShowDialog();
				}
				else
				{
					if (formatComboBox.SelectedItem == StringLookup.afw(-606350397))
					{
						ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606348894));
						exportDialog.ShowDialog();
					}
					else
					{
						if (formatComboBox.SelectedItem == StringLookup.afw(-606348677))
						{
							ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606348881));
							exportDialog.ShowDialog();
						}
						else
						{
							if (formatComboBox.SelectedItem == StringLookup.afw(-606350388))
							{
								ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606348515));
								exportDialog.ShowDialog();
							}
							else
							{
								if (formatComboBox.SelectedItem == StringLookup.afw(-606350378))
								{
									ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606348292));
									exportDialog.ShowDialog();
								}
								else
								{
									if (formatComboBox.SelectedItem == StringLookup.afw(-606348598))
									{
										ExportDialog exportDialog = new ExportDialog(messages, optionComboBox.Text, exportFolder, sourcePath, itemType, StringLookup.afw(-606349224));
										exportDialog.ShowDialog();
									}
									else
									{
										// Reached when the format combo has no selection or holds
										// text that matches none of the eight entries, such as the
										// initial text set in InitializeComponent.
										MessageBox.Show(StringLookup.afw(-606350560), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
										exportButton.Enabled = true;
										return;
									}
								}
							}
						}
					}
				}
			}
		}
		// Runs only after ExportDialog has closed, since ShowDialog blocks; the completion message
		// is shown after this form is closed.
		Close();
		MessageBox.Show(StringLookup.afw(-606350583), StringLookup.afw(-606340093), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		exportButton.Enabled = true;
	}

	protected override void Dispose(bool disposing)
	{
		// Only disposes the container when called from Dispose() rather than a finalizer, and only
		// when it exists.
		bool disposeComponents = disposing && components != null;
		if (disposeComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
