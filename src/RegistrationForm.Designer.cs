public sealed partial class RegistrationForm
{
	internal global::System.Windows.Forms.GroupBox keyGroupBox;

	internal global::System.Windows.Forms.TextBox keyTextBox;

	internal global::System.Windows.Forms.Label keyLabel;

	internal global::System.Windows.Forms.Button submitButton;

	private global::System.Windows.Forms.PictureBox logoPictureBox;

	private global::System.Windows.Forms.Panel bottomPanel;

	private global::System.ComponentModel.IContainer components = null;
	public RegistrationForm()
	{
		InitializeComponent();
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
	private sealed class KeyValidationContext
	{
		public string Key;

		public RegistrationForm Owner;
	}
}
