namespace Rebex.Utils
{
	/// <summary>
	/// Constants shared across the components.
	/// </summary>
	internal static class CommonConstants
	{
		/// <summary>
		/// One shared empty byte array, so callers need not allocate one.
		/// </summary>
		public static readonly byte[] EMPTY_ARRAY = new byte[0];
	}
}
