/*
 * Flush requests that go with each batch of codec input.
 */
using System;

namespace Compression
{
	[Flags]
	internal enum FlushMode {
		None = 0,

		FlushBlock = 1 << 0,

		/// <summary>
		/// FinalBlock is 3, so a test for the FlushBlock bit is also true for a final block.
		/// </summary>
		FinalBlock = (1 << 1) | FlushBlock
	}
}
