/*
 * Hashes strings with 32-bit FNV-1a, XORing each whole UTF-16 char before multiplying.
 */
using System.Net.Sockets;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Rebex.Time.Internal
{
	internal sealed class StringHash
	{
		internal static uint Compute(string value)
		{
			uint hash = 0u;
			// Null yields 0, while an empty string yields the starting offset basis.
			if (value != null)
			{
				hash = 2166136261u;
				for (int i = 0; i < value.Length; i++)
				{
					hash = (value[i] ^ hash) * 16777619u;
				}
			}
			return hash;
		}
	}
}
