/*
 * Declares the public SFTP connection-state, transfer-state and transfer-type enums with two event
 * handler delegates, plus internal enums, flag sets, a message-string class and a read interface
 * in Rebex.Net.Internal. None of these types holds state or runs code; they are named values,
 * format strings and signatures. Several enums define combined members whose values are sums of
 * single-bit members, so those sums must change whenever a bit value changes.
 */
using System;
using System.    Collections;
using System.  Collections.  Generic;
using System.     Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.        Globalization;
using System.             Net;
using System.  Net.NetworkInformation;
using System.          Net.Sockets;
using System.                    Text;
using System.           Threading;

namespace Rebex.Net {
	
	public enum SftpState: int {
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
		Ready = 3,
		Disposed = 4,
	}
	
	/// <summary>
	/// Follows the standard .NET event-handler shape of a sender plus an event-args object.
	/// </summary>
	public delegate void SftpStateChangedEventHandler(object sender, SftpStateChangedEventArgs e);
	
	public delegate void SftpTransferProgressEventHandler(object sender, SftpTransferProgressEventArgs e);
	
	public enum SftpTransferState: int {
		None = 0,
		Uploading = 1,
		Downloading = 2,
	}
	
	public enum SftpTransferType: int {
		Binary = 0,
		Ascii = 1,
	}
}
namespace Rebex.Net.Internal {
	
	internal enum LogMessageKind {
		Info = 0, Command = 1, Response = 2,
	}
	
	/// <summary>
	/// Each member is its own bit, so modes combine with bitwise OR; for example Read | Write is 3.
	/// </summary>
	[Flags]internal enum FileOpenMode {
		None = 0,
		Read = 1,
		Write = 2,
		Append = 4,
		Create = 8,
		Truncate = 16,
		Exclusive = 32,
		Text = 64,
	}
	
	[Flags]internal enum TraversalMode {
		Default = 0,
		Recursive = 1,
		SkipLinks = 2,
		ThrowExceptionOnLinks = 4,
		/// <summary>
		/// 9 is Recursive (1) plus bit 8, which no other member of this enum names.
		/// </summary>
		XCopy = 9,
	}
	
	/// <summary>
	/// The underlying type is byte, so every value must fit in 0 to 255.
	/// </summary>
	internal enum ScpCommand: byte {
		SetSuccess = 0,
		SetWarning = 1,
		SetFatalError = 2,
		CreateFile = 67,
		CreateDirectory = 68,
		FinishDirectory = 69,
		SetTime = 84,
	}
	
	internal enum TransferProblemType {
		FileExists = 1,
		LinkDetected = 2,
		InfiniteLoopDetected = 3,
		CannotCreateDirectory = 4,
		CannotTransferFile = 5,
		CannotReadFromDirectory = 6,
		CannotFindFile = 7,
		FileNameIsInvalidOnTargetFileSystem = 8,
		DirectoryNameIsInvalidOnTargetFileSystem = 9,
		CannotFindDirectory = 10,
		CannotFindLink = 11,
		CannotResolveLink = 12,
		NotFileOrDirectory = 13,
		OperationCanceled = 14,
		UnsupportedItem = 15,
	}
	
	internal enum ExistingFileAction {
		ThrowException = 0,
		SkipAll = 1,
		OverwriteAll = 2,
		OverwriteOlder = 3,
		OverwriteDifferentSize = 4,
	}
	
	internal enum ServerType {
		Unknown = 0,
		OpenSsh = 1,
		GlobalScapeOld = 2,
		WeOnlyDo1 = 3,
		WeOnlyDo2 = 4,
		ShellFtp = 5,
		BitVise34 = 6,
		WsFtp = 7,
		CoreFTP = 8,
		JScape = 9,
		ModSftp = 10,
		GlobalScapeNew = 11,
		BitVise5 = 12,
		VShell = 13,
		AxwaySecureTransport = 14,
	}
	
	internal enum SftpFileType: uint {
		SSH_FILEXFER_TYPE_REGULAR = 1, SSH_FILEXFER_TYPE_DIRECTORY = 2, SSH_FILEXFER_TYPE_SYMLINK = 3, SSH_FILEXFER_TYPE_SPECIAL = 4, SSH_FILEXFER_TYPE_UNKNOWN = 5,
	}
	
	/// <summary>
	/// InvalidRemoteFileName and InvalidLocalFileName hold a {0} placeholder for the file name and
	/// must go through string.Format; the others are used as they stand.
	/// </summary>
	internal static class ScpMessages {
		public const string NotConnected = "Not connected to the server.";
		public const string ConnectInProgress = "Already connecting to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string UnclassifiableError = "Unclassifiable SCP error.";
		public const string MissingCredentials = "Either private key or password must be specified.";
		public const string AlreadyAuthenticated = "Already authenticated to the server.";
		public const string NotAuthenticated = "Not authenticated to the server.";
		public const string UnknownStreamLength = "Unable to determine input stream length.";
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string DisposedWhileRunning = "Scp object was disposed while an operation was in progress.";
		public const string UnparsableResponse = "Unparsable server response.";
		public const string FilePathExpected = "File path was expected, but directory path was specified.";
		public const string FileChangedWhileUploading = "Local file changed while uploading.";
		public const string InvalidRemoteFileName = "File name '{0}' cannot be used in the remote filesystem.";
		public const string InvalidLocalFileName = "File name '{0}' cannot be used in the local filesystem.";
		public const string MissingName = "Missing file or directory name.";
		public const string WrongPlatform = "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";
	}
	
	internal enum SupportState {
		No = 0, Yes = 1, Unknown = 2, NotSupported = 3,
	}
	
	internal enum ScpMode {
		Sink = 0, Source = 1,
	}
	
	/// <summary>
	/// Combined members are sums of single bits: SkipRename 33 = Skip 1 + Rename 32, SkipRetry 65 =
	/// 1 + 64, SkipRetryRename 97 = 1 + 32 + 64, SkipRetryFollowLink 193 = 1 + 64 + 128,
	/// AllOverwrites 28 = 4 + 8 + 16.
	/// </summary>
	internal enum TransferProblemActions {
		None = 0,
		Skip = 1,
		Append = 2,
		Overwrite = 4,
		OverwriteOlder = 8,
		OverwriteDifferentSize = 16,
		Rename = 32,
		Retry = 64,
		FollowLink = 128,
		ThrowException = 32768,
		SkipRename = 33,
		SkipRetry = 65,
		SkipRetryRename = 97,
		SkipRetryFollowLink = 193,
		AllOverwrites = 28,
	}
	
	/// <summary>
	/// Same parameter shape as Stream.Read: a buffer, a start offset into it and a byte count.
	/// </summary>
	internal interface IDataSource {
		int Read(byte[] buffer, int offset, int count);
	}
	
	internal enum TriState {
		No = 0, Yes = 1, Unknown = 2,
	}
	
	/// <summary>
	/// The underlying type is uint because SSH_FILEXFER_ATTR_EXTENDED is 2147483648 (2^31), which
	/// does not fit in int.
	/// </summary>
	internal enum SftpAttributeFlags: uint {
		None = 0,
		SSH_FILEXFER_ATTR_SIZE = 1,
		SSH_FILEXFER_ATTR_UIDGID = 2,
		SSH_FILEXFER_ATTR_PERMISSIONS = 4,
		SSH_FILEXFER_ATTR_ACMODTIME = 8,
		/// <summary>
		/// Shares bit 8 with SSH_FILEXFER_ATTR_ACMODTIME, so the two names are the same value.
		/// </summary>
		SSH_FILEXFER_ATTR_ACCESSTIME = 8,
		SSH_FILEXFER_ATTR_CREATETIME = 16,
		SSH_FILEXFER_ATTR_MODIFYTIME = 32,
		SSH_FILEXFER_ATTR_ACL = 64,
		SSH_FILEXFER_ATTR_OWNERGROUP = 128,
		SSH_FILEXFER_ATTR_SUBSECOND_TIMES = 256,
		SSH_FILEXFER_ATTR_EXTENDED = 2147483648,
		/// <summary>
		/// 191 = 1 + 2 + 4 + 8 + 16 + 32 + 128, which leaves out ACL (64) and SUBSECOND_TIMES
		/// (256).
		/// </summary>
		Supported = 191,
		/// <summary>
		/// 181 = 1 + 4 + 16 + 32 + 128, which also leaves out UIDGID (2) and bit 8.
		/// </summary>
		Supported4 = 181,
		/// <summary>
		/// 2147484159 = 2147483648 + 511, so every bit from 1 through 256 plus EXTENDED is set.
		/// </summary>
		All = 2147484159,
	}
	
	internal enum BatchTransferAction {
		HierarchyRetrievalStarted = 1, HierarchyRetrieved = 2, HierarchyRetrievalFailed = 3, FileProcessingStarted = 4, FileTransferStarting = 5, FileTransferred = 6, FileSkipped = 7, FileProcessingFailed = 8, DirectoryProcessingStarted = 9, DirectoryCreated = 10, DirectorySkipped = 11, DirectoryProcessingFailed = 12,
	}
}
