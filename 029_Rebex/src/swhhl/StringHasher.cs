/*
 * Computes a 32-bit FNV-1a hash over UTF-16 chars. Null yields 0, and an empty string yields
 * 2166136261.
 */
namespace swhhl {
internal sealed class StringHasher {
	internal static uint GetFnvHash(string value)
	{
		uint hash = default(uint);

		if (value != null)
		{
			hash = 2166136261; // FNV-1a offset basis
			for (int i = 0; i < value.Length; i++)
			{
				hash = (value[i] ^ hash) * 16777619;
			}
		}

		return hash;
	}
}
}
