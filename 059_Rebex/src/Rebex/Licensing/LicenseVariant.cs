namespace Rebex.Licensing
{
	/// <summary>
	/// Identifies a variant of a license.
	/// </summary>
	public enum LicenseVariant
	{
		/// <summary>
		/// None (0) is the default value of an unset field of this type.
		/// </summary>
		None = 0,
		Variant1 = 1,
		Variant2 = 2,
		Variant3 = 3,
		Variant4 = 4,
		Variant5 = 5,
		Variant6 = 6,
		Variant7 = 7,
		Variant8 = 8,
		Variant9 = 9,
	}
}
