using System;

namespace Rebex.Net;

/// <summary>
/// Defines the operation to be applied to a particular problem.
/// </summary>
/// <remarks>
/// This enumeration is used by the <see cref="P:Rebex.Net.SftpBatchTransferProblemEventArgs.Action" />  in the
/// <see cref="E:Rebex.Net.Sftp.PutFilesProblem" /> and <see cref="E:Rebex.Net.Sftp.GetFilesProblem" /> events.
/// </remarks>
[Flags]
public enum SftpBatchTransferAction
{
	/// <summary>
	/// The item must be skipped.
	/// </summary>
	Skip = 1,
	/// <summary>
	/// The item must be overwritten.
	/// </summary>
	Overwrite = 4,
	/// <summary>
	/// The item must be overwritten if it is older.
	/// </summary>
	OverwriteIfOlder = 8,
	/// <summary>
	/// The item must be overwritten if it has different size.
	/// </summary>
	OverwriteIfDifferentSize = 0x10,
	/// <summary>
	/// The item must be renamed.
	/// </summary>
	Rename = 0x20,
	/// <summary>
	/// The transfer must be retried on subsequent error.
	/// </summary>
	Retry = 0x40,
	/// <summary>
	/// The link must be followed.
	/// </summary>
	FollowLink = 0x80,
	/// <summary>
	/// The transfer of the item must be resumed.
	/// </summary>
	Resume = 0x200,
	/// <summary>
	/// Exception shall be thrown.
	/// </summary>
	ThrowException = 0x8000
}
