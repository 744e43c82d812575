using System.ComponentModel;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	///     Options for extracting individual ZIP items.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public enum qwfrq {
		/// <summary>
		///     Fail if target file (or directory) already exists.
		///     Other directories with the same path might be created before checking existence of the target file.
		///     When an exception is thrown because the file already exists, subdirectories you wanted to create might remain created.
		///     This may change in the future as it is useful to create the subdirectories before checking if the target file already exists.
		/// </summary>
		qzqdi = 0,

		/// <summary>
		///     Use timestamp of the source item.
		///     Item is extracted only if timestamp of the existing file is older than timestamp of the source ZIP item.
		///     Target directory is overwritten if it already exists.
		///     Corresponds to -u option in zip utilities.
		/// </summary>
		jyqte = 1,

		/// <summary>
		///     Overwrite existing files without prompting.
		///     Target directory is overwritten if it already exists.
		/// </summary>
		hmhrc = 8,
	}

}
