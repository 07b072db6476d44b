using System.Drawing;

/// <summary>
/// Stands for the program's hidden licence data and images: no licence data, and a blank
/// placeholder bitmap for each image.
/// </summary>
public static class LicenseConfig
{
	public static object GetLicenseData()
	{
		return null;
	}

	public static object ajy() => GetLicenseData();

	private static Bitmap Blank()
	{
		return new Bitmap(16, 16);
	}

	public static Bitmap zx() => Blank();

	public static Bitmap zw() => Blank();

	public static Bitmap abm() => Blank();

	public static Bitmap zq() => Blank();

	public static Bitmap yx() => Blank();

	public static Bitmap abi() => Blank();

	public static Bitmap aas() => Blank();

	public static Bitmap zs() => Blank();

	public static Bitmap abl() => Blank();

	public static Bitmap aad() => Blank();

	public static Bitmap aap() => Blank();
}
