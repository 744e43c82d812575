using System.ComponentModel;
using Rebex.IO.Compression;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies method used to compare file names.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public enum SearchMode
	{
		/// <summary>
		/// Case-insensitive comparison.
		/// </summary>
		Generic = 0,

		/// <summary>
		/// Case-sensitive comparison.
		/// </summary>
		Strict = 8,

		/// <summary>
		/// Case-insensitive comparison, match when file is in the root folder (folder hierarchies are ignored).
		/// </summary>
		RootComparison = 1,
	}
}
