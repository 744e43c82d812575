// Written from its callers (vvfjp and the signers of przdo): byte array copies and comparisons.
namespace przdo
{
	internal static partial class mzwzo
	{
		/// <summary>
		/// Returns a copy of the array (null for null).
		/// </summary>
		internal static byte[] wojkx(byte[] data)
		{
			return data == null ? null : (byte[])data.Clone();
		}

		/// <summary>
		/// Tells whether both arrays hold the same bytes.
		/// </summary>
		internal static bool baoea(byte[] first, byte[] second)
		{
			return henaf.ydvld(first, second);
		}
	}
}
