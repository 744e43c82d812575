using System;
using System.ComponentModel;

namespace Rebex.Net;

/// <summary>The options which control the batch transfer.</summary>
/// <overloads>The options which control the batch transfer.</overloads>
[Obsolete("This enum is not used anymore. It has been superseded by Rebex.IO.TraversalMode.")]
[Flags]
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public enum SftpBatchTransferOptions
{
	/// <summary>
	/// Default transfer options are used.
	/// </summary>
	/// <remarks>
	/// Subdirectories are not transferred. When a problem is detected (such as infinite loop detection),
	/// an exception is thrown. You can override this behavior by handling the corresponding event.
	/// </remarks>
	Default = 0,
	/// <summary>
	/// Enables recursive batch transfer of directories.
	/// </summary>
	Recursive = 1,
	/// <summary>
	/// All symbolic links are skipped during the transfer.
	/// </summary>
	SkipLinks = 2,
	/// <summary>
	/// An exception is thrown when a symbolic link is detected during the batch transfer.
	/// </summary>
	ThrowExceptionOnLinks = 4,
	/// <summary>
	/// XCopy-like combination of options.
	/// </summary>
	XCopy = 9
}
