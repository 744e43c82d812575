using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies, which root items will be returned.
	/// </summary>
	/// <remarks>
	/// Types combining is possible.
	/// </remarks>
	[Flags]
	public enum ItemRootGroup
	{
		/// <summary>
		/// Include items that are stored in RootDirectory.
		/// </summary>
		ImplicitOnly = 1,

		/// <summary>
		/// Include items that are explictly stored in archive.
		/// </summary>
		ExplicitOnly = 2,

		/// <summary>
		/// Include items that are links.
		/// </summary>
		LinkedOnly = 8,

		/// <summary>
		/// Include items, that are not stored in archive, but are represented as a parents for other items.
		/// </summary>
		FiledOnly = 4,

		/// <summary>
		/// Include any root item.
		/// </summary>
		Any = ImplicitOnly | ExplicitOnly | LinkedOnly | FiledOnly,
	}
}
