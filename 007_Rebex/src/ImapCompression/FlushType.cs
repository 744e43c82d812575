using System;

namespace ImapCompression
{
	/// <summary>
	/// Represents the available flush types.
	/// </summary>
	[Flags]
	internal enum FlushType : int
	{
		/// <summary>
		/// No flush.
		/// </summary>
		None = 0,
		/// <summary>
		/// Used to finish deflate output when finished with current block. 
		/// Pending output is not flushed.
		/// </summary>
		FlushBlock = 1,
		/// <summary>
		/// Used to streaming completed and all pending output is flushed.
		/// </summary>
		FinalBlock = 3,
	}
}
