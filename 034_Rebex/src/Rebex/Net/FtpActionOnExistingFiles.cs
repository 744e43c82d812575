using System;
using System.ComponentModel;

namespace Rebex.Net
{
	/// <summary>
	/// This type is not used anymore. It has been superseded by Rebex.IO.ActionOnExistingFiles.
	/// </summary>
	[Obsolete("This enum is not used anymore. It has been superseded by Rebex.IO.ActionOnExistingFiles.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public enum FtpActionOnExistingFiles
	{
		/// <summary>
		/// Throw exception (default).
		/// </summary>
		ThrowException = 0,

		/// <summary>
		/// Skip files that already exists.
		/// </summary>
		SkipAll,

		/// <summary>
		/// Overwrite existing.
		/// </summary>
		OverwriteAll,

		/// <summary>
		/// Overwrite older.
		/// </summary>
		OverwriteOlder,

		/// <summary>
		/// Overwrite existing if different size.
		/// </summary>
		OverwriteDifferentSize,

		/// <summary>
		/// Resume transfer if possible, throw an exception otherwise.
		/// </summary>
		ResumeIfPossible
	}
}
