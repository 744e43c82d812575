using System;
using System.ComponentModel;

namespace Rebex.Net;

/// <summary>Determines the action to take on an existing file.</summary>
/// <overloads>Determines the action to take on an existing file.</overloads>
[Obsolete("This enum is not used anymore. It has been superseded by Rebex.IO.ActionOnExistingFiles.")]
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public enum SftpActionOnExistingFiles
{
	/// <summary>
	/// An <see cref="T:Rebex.Net.SftpException" /> is thrown when one or more files exists.
	/// </summary>
	ThrowException,
	/// <summary>
	/// Existing files in the target directory are left intact, the files from the source
	/// directory are not copied.
	/// </summary>
	SkipAll,
	/// <summary>
	/// Existing files in the target directory are overwritten with files from the source directory.
	/// </summary>
	OverwriteAll,
	/// <summary>
	/// Existing files are overwritten only if the source file is newer.
	/// </summary>
	OverwriteOlder,
	/// <summary>
	/// Existing files are overwritten if the source file has different size from the target file.
	/// </summary>
	OverwriteDifferentSize,
	/// <summary>
	/// The transfer of existing files is resumed if possible.
	/// </summary>
	ResumeIfPossible
}
