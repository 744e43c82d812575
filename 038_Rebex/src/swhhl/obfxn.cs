namespace swhhl
{
	/// <summary>
	/// Zero-length arrays have no elements to change, so ryfzi and fnynt are shared by every
	/// caller.
	/// </summary>
	internal class obfxn
	{
		public const int vzomc = 8;

		/// <summary>
		/// A static empty byte array.
		/// </summary>
		/// <remarks>Having constant static data allocation avoids repeated allocations.</remarks>
		public static readonly byte[] ryfzi = new byte[0];

		/// <summary>
		/// Reusable empty string array.
		/// </summary>
		public static readonly string[] fnynt = new string[0];
	}
}
