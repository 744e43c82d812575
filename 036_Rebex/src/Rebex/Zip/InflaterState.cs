/*
 * Inflate decoder states with explicit, noncontiguous numeric values.
 */
namespace Rebex.Zip
{
	internal enum InflaterState
	{
		BlockHeaderBit = 0,
		BlockCompressType = 1,
		NoCompressLen = 3,
		/// <summary>
		/// Implicitly 4, one after NoCompressLen.
		/// </summary>
		NoCompressNlen,
		DynamicTree = 5,
		Data = 6,
		Analyze = 15
	}
}
