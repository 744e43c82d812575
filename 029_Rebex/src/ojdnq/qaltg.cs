/*
 * Declares the FTP security modes, the file-transfer option properties and the responses to a
 * transfer problem.
 */
using System;
using Rebex;
using Rebex.IO;

namespace ojdnq
{
	#region Enums
	/// <summary>
	/// Unnumbered members count on from the previous one: None = 0, Implicit = 1, Ssl = 2, Tls = 4,
	/// AuthTls = 5, so 3 is unused.
	/// </summary>
	public enum FtpSecurity
	{
		None,

		Implicit,

		Ssl,

		Tls = 4,

		AuthTls,
	}

	public interface IFileTransferOptions : ICloneable
	{
		bool Recursive { get; set; }
		FileTransferMode Mode { get; set; }
		ExistingFileBehavior ExistingFileBehavior { get; set; }
		LinkHandling LinkHandling { get; set; }
		DirectoryTraversal Traversal { get; set; }
		bool PreserveTimestamps { get; set; }
		bool PreserveAttributes { get; set; }
		bool SkipSymlinks { get; set; }
		bool ContinueOnError { get; set; }
		bool VerifyChecksum { get; set; }
		bool DeleteSource { get; set; }
		ChecksumAlgorithm ChecksumAlgorithm { get; set; }
	}

	/// <summary>
	/// Resume is set to 4, which makes Skip 5 and leaves 3 unused.
	/// </summary>
	public enum TransferProblemResponse
	{
		Abort,
		Retry,
		Restart,
		Resume = 4,
		Skip,
	}
	#endregion Enums
}
