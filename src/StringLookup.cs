/// <summary>
/// Stands for the program's hidden strings: each id reads as its own decimal text, one interned
/// object per id, so lookups of the same id compare equal by reference too.
/// </summary>
public static class StringLookup
{
	public static string Get(int id)
	{
		return string.Intern(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
	}

	public static string afw(int id) => Get(id);
}
