namespace gnyis
{
	/// <summary>
	/// Computes a 32-bit FNV-1a hash code of a string.
	/// </summary>
	internal sealed class StringHash
	{
		internal static uint Compute(string text)
		{
			// Null input hashes to zero, while an empty string yields the offset basis.
			uint value = default(uint);

			if (text != null)
			{
				// 32-bit FNV offset basis
				value = 2166136261;

				// 32-bit FNV prime
				for (int i = 0; i < text.Length; i++)
				{
					// Each UTF-16 code unit is mixed in whole, not byte by byte, and unsigned
					// multiplication wraps modulo 2^32.
					value = (text[i] ^ value) * 16777619u;
				}
			}

			return value;
		}
	}
}
