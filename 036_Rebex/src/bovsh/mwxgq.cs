using System.ComponentModel;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	///     Options for splitting of a segmented ZIP archive set.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public enum mwxgq {
		/// <summary>
		///     Archive is not spanned.
		/// </summary>
		qchuc = 0,

		/// <summary>
		///     Use the <see cref="ZipArchiveOptions.VolumeSize"/> value as a maximum size of the individual volumes.
		/// </summary>
		uiwng = 1,

		/// <summary>
		///     Use the <see cref="ZipArchiveOptions.VolumeSize"/> value as a used size of individual volumes.
		/// </summary>
		ffscr = 2,
	}

}
