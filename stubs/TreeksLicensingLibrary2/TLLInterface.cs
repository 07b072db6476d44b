// Stand-in for the outside Treeks licensing library, which is not to be had here. It holds no
// licence data and knows no key: MyLicense is always null (demo) and every activation is refused.
namespace TreeksLicensingLibrary2.EasyIntegration
{
	public sealed class TLLInterface
	{
		public TLLInterface(object licenseData, string productName)
		{
			ProductName = productName;
		}

		public string ProductName { get; }

		/// <summary>The current licence; null, since no licence is ever issued here.</summary>
		public License MyLicense
		{
			get { return null; }
		}

		/// <summary>Asks to activate a licence key; the stand-in always refuses.</summary>
		public bool ActivateLicense(string key)
		{
			return false;
		}
	}

	public sealed class License
	{
		private License()
		{
		}

		public bool IsDemo
		{
			get { return true; }
		}
	}
}
