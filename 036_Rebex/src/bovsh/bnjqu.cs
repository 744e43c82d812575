using System.IO;
using System.Linq;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	///     Options that should be applied when the <see cref="wotsh.dcobp"/> method is called.
	/// </summary>
	public enum bnjqu {
		/// <summary>
		///     Apply changes immediately. The archive will be reopened if the underlying stream supports seeking.
		/// </summary>
		uxbix = 1,

		/// <summary>
		///     Shrink the archive after making changes by deleting unused data. The archive will be reopened if the underlying stream supports seeking.
		/// </summary>
		zjrbp = 2,

		/// <summary>
		///     Do not close underlying stream after saving the archive. This option is ignored when the archive was opened from a file.
		/// </summary>
		qrkfw = 4,

		/// <summary>
		///     Do not call <see cref="Stream.Flush"/> after saving the archive. This option is ignored when the archive was opened from a file.
		/// </summary>
		qrxso = 8,
	}

}
