public sealed partial class AboutForm
{
	private global::System.Windows.Forms.PictureBox logoPictureBox;
	private global::System.Windows.Forms.LinkLabel websiteLinkLabel;
	private global::System.Windows.Forms.LinkLabel emailLinkLabel;
	private global::System.Windows.Forms.LinkLabel supportLinkLabel;
	private global::System.Windows.Forms.Label productLabel;
	private global::System.Windows.Forms.Label versionLabel;
	private global::System.Windows.Forms.Label copyrightLabel;
	private global::System.Windows.Forms.Label descriptionLabel;
	private global::System.Windows.Forms.Label licenseLabel;
	private global::System.Windows.Forms.Label editionLabel;
	private global::System.Windows.Forms.Panel bottomPanel;

	private global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface licensing = new global::TreeksLicensingLibrary2.EasyIntegration.TLLInterface(global::LicenseConfig.GetLicenseData(), StringLookup.Get(-606340955));
	private global::System.ComponentModel.IContainer components = null;
	public AboutForm()
	{
		InitializeComponent();

		bool isDemo = (object)licensing.MyLicense == null || licensing.MyLicense.IsDemo;

		if (isDemo)
		{
			Text = StringLookup.Get(-606340981);
		}
		else
		{
			Text = StringLookup.Get(-606340881);
		}
	}
	protected override void Dispose(bool disposing)
	{
		bool disposeComponents = disposing && components != null;
		if (disposeComponents)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
