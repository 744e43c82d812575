/*
 * Computes a 32-bit FNV-1a hash over the string's UTF-16 chars; null yields 0.
 */
namespace ityul
{
	internal sealed class oayat
	{
		internal static uint oohkm(string text)
		{
			uint hash = 0U;
			if (text != null)
			{
				hash = 2166136261U;
				for (int i = 0; i < text.Length; i++)
				{
					// Each char is XOR-ed as one 16-bit value, not split into bytes, and the
					// multiply wraps modulo 2^32 in the default unchecked context.
					hash = (text[i] ^ hash) * 16777619U;
				}
			}
			return hash;
		}
	}
}
