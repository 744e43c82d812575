using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net.Ssh;

namespace Rebex.Net {
	/// <summary>
	/// Values run in sequence from zero rather than as bit flags, so exactly one policy applies at
	/// a time. Zero means throw, which makes a default-initialized value the strictest choice.
	/// </summary>
	internal enum ActionOnExistingFiles {
		ThrowException			= 0x0,
		SkipAll					= 0x1,
		OverwriteAll			= 0x2,
		OverwriteOlder			= 0x3,
		OverwriteDifferentSize	= 0x4,
	}
	/// <summary>
	/// Actions that can be taken for an item during batch transfer.
	/// </summary>
	/// <remarks>
	/// This enum is used internally by Rebex for .NET library/product.
	/// </remarks>
	internal enum BatchTransferAction {
		/// <summary>
		/// Zero is the only value with no bit set, so a test like (action &amp; X) != 0 never
		/// matches None.
		/// </summary>
		None			= 0x00,
		/// <summary>
		/// Each basic action holds its own bit, which lets the combined members below be tested bit
		/// by bit.
		/// </summary>
		Skip			= 0x01,
		Append			= 0x02,
		Overwrite		= 0x04,
		OverwriteOlder	= 0x08,
		OverwriteDifferentSize= 0x10,
		Rename			= 0x20,
		Retry			= 0x40,
		FollowLink		= 0x80,
		/// <summary>
		/// The throw bit sits well above the others, so new single-bit actions can be added between
		/// 0x80 and 0x8000 without colliding with it.
		/// </summary>
		ThrowException	= 0x8000,


		/// <summary>
		/// Combined values list the choices allowed for a problem, e.g. SkipRename is 0x01 | 0x20 =
		/// 0x21.
		/// </summary>
		SkipRename		= Skip | Rename,
		SkipRetry		= Skip | Retry,
		SkipRetryRename	= Skip | Retry | Rename,
		/// <summary>
		/// 0x01 | 0x40 | 0x80 = 0xC1, which adds link following to skip and retry.
		/// </summary>
		SkipRetryFollowLink = Skip | Retry | FollowLink,
		/// <summary>
		/// 0x04 | 0x08 | 0x10 = 0x1C; a nonzero result from (value &amp; AllOverwrites) means some
		/// overwrite variant was chosen.
		/// </summary>
		AllOverwrites	= Overwrite | OverwriteOlder | OverwriteDifferentSize,

	}
	/// <summary>
	/// Denotes the phases of batch directory transfer.
	/// </summary>
	/// <include file='_common.xml' path='comments/comment[@name="seealso-events"]/*' />
	internal enum BatchTransferOperation {
		/// <summary>
		/// Directory hierarchy analysis started.
		/// </summary>
		HierarchyRetrievalStarted = 1,
		/// <summary>
		/// Directory hierarchy analysis completed.
		/// </summary>
		HierarchyRetrieved,
		/// <summary>
		/// An error occurred while during directory hierarchy analysis.
		/// </summary>
		HierarchyRetrievalFailed,
		/// <summary>
		/// File processing started.
		/// </summary>
		FileProcessingStarted,
		/// <summary>
		/// File transfer started or is starting.
		/// </summary>
		FileTransferStarting,
		/// <summary>
		/// File transferred successfully.
		/// </summary>
		FileTransferred,
		/// <summary>
		/// File not transferred.
		/// </summary>
		FileSkipped,
		/// <summary>
		/// An error occurred while processing a file.
		/// </summary>
		FileProcessingFailed,
		/// <summary>
		/// A directory is being processed (created or removed).
		/// </summary>
		DirectoryProcessingStarted,
		/// <summary>
		/// A directory has been created.
		/// </summary>
		DirectoryCreated,
		/// <summary>
		/// A directory was not processed.
		/// </summary>
		DirectorySkipped,
		/// <summary>
		/// An error occurred while processing a directory.
		/// </summary>
		DirectoryProcessingFailed,
	}
	/// <summary>
	/// Contains options used during batch directory and batch file operations. 
	/// </summary>
	/// <include file='_common.xml' path='comments/comment[@name="seealso-overview-methods"]/*' />
	[Flags]
	internal enum BatchTransferOptions {
		/// <summary>
		/// Equivalent to Windows cmd.exe 'copy' command.
		///
		/// <para>By default, all errors are notified using exceptions.
		/// Note: any bit flags are considered 'on' if set to 1.</para>
		/// </summary>
		Default				= 0x0,
		/// <summary>
		/// Recursive file copy. Equivalent to Windows cmd.exe 'xcopy' command.
		/// </summary>
		Recursive			= 0x1,
		/// <summary>
		/// Skip links, do not transfer it, nor the linked file.
		/// <para>
		/// Valid only for inteligent dir transfer methods.
		/// </para>
		/// </summary>
		SkipLinks			= 0x2,
		/// <summary>
		/// Throw exception immediatly when link is encountered during transfer. 
		/// This should be used if your server does not allow links.
		/// <para>
		/// Valid only for inteligent dir transfer methods.
		/// </para>
		/// </summary>
		ThrowExceptionOnLinks = 0x4,
		/// <summary>
		/// Equivalent to Windows cmd.exe 'xcopy' command.
		/// </summary>
		XCopy				= 0x9
	}
	/// <summary>
	/// Describes the problem encountered during batch directory transfer.
	/// </summary>
	/// <include file='_common.xml' path='comments/comment[@name="seealso-events"]/*' />
	/// <seealso cref="BatchTransferOperation">BatchTransferOperation</seealso>
	internal enum BatchTransferProblemType {
		/// <summary>
		/// Target file already exists.
		/// </summary>
		FileExists = 1,
		/// <summary>
		/// Link detected.
		/// </summary>
		LinkDetected,
		/// <summary>
		/// Recursion detected leading to an infinite loop.
		/// </summary>
		InfiniteLoopDetected,
		/// <summary>
		/// Target directory could not be created.
		/// </summary>
		CannotCreateDirectory,
		/// <summary>
		/// File transfer failed.
		/// </summary>
		CannotTransferFile,
		/// <summary>
		/// Could not read directory contents.
		/// </summary>
		CannotReadFromDirectory,
		/// <summary>
		/// File not found.
		/// </summary>
		CannotFindFile,
		/// <summary>
		/// File name is invalid on the target file system.
		/// </summary>
		FileNameIsInvalidOnTargetFileSystem,
		/// <summary>
		/// Directory name is invalid on the target file system.
		/// </summary>
		DirectoryNameIsInvalidOnTargetFileSystem,
		/// <summary>
		/// Directory not found.
		/// </summary>		
		CannotFindDirectory,
		/// <summary>
		/// Link not found.
		/// </summary>
		CannotFindLink,
		/// <summary>
		/// Cannot follow link.
		/// </summary>
		CannotResolveLink,
		/// <summary>
		/// Source is not a file nor a directory.
		/// </summary>
		NotFileOrDirectory,
		/// <summary>
		/// Operation canceled by user (on error, through event handler, etc.).
		/// </summary>
		OperationCanceled,
		/// <summary>
		/// Unsupported item.
		/// </summary>
		UnsupportedItem
	}
	/// <summary>
	/// Represents the state of availability of a certain command.
	/// </summary>
	/// <include file='_common.xml' path='comments/comment[@name="seealso-overview-misc"]/*' />
	internal enum CommandAvailabilityState {
		/// <summary>
		/// Command is not available for use right now but is supported by the server.
		/// </summary>
		No = 0,
		/// <summary>
		/// Command is available for use.
		/// </summary>
		Yes,
		/// <summary>
		/// No information about whether the command is available or not.
		/// </summary>
		Unknown,
		/// <summary>
		/// Command is not available for use because it is not supported by the server.
		/// </summary>
		NotSupported
	}

	#region Protocol v4-6 Constants

	/// <summary>
	/// Server entity attribute flags.
	/// </summary>
	/// <remarks>
	/// This enum is used internally by Rebex for .NET library/product.
	/// </remarks>
	internal enum FxpAttributeFlags : uint {
		/// <summary>
		/// Empty, unknown attribute value.
		/// </summary>
		None					= 0,

		/// <summary>
		/// The file size is specified.
		/// </summary>
		SSH_FILEXFER_ATTR_SIZE			= 0x00000001,

		/// <summary>
		/// The file UID/GID is specified.
		/// </summary>
		SSH_FILEXFER_ATTR_UIDGID		= 0x00000002,

		/// <summary>
		/// Permissions value is set.
		/// </summary>
		SSH_FILEXFER_ATTR_PERMISSIONS	= 0x00000004,

		/// <summary>
		/// Access and modification time is specified.
		/// </summary>
		SSH_FILEXFER_ATTR_ACMODTIME		= 0x00000008,

		/// <summary>
		/// Access time is specified.
		/// </summary>
		SSH_FILEXFER_ATTR_ACCESSTIME	= 0x00000008,

		/// <summary>
		/// Creation time is specified.
		/// </summary>
		SSH_FILEXFER_ATTR_CREATETIME	= 0x00000010,

		/// <summary>
		/// Modification time is specified.
		/// </summary>
		SSH_FILEXFER_ATTR_MODIFYTIME	= 0x00000020,

		/// <summary>
		/// ACL attributes are present.
		/// </summary>
		SSH_FILEXFER_ATTR_ACL			= 0x00000040,

		/// <summary>
		/// Informs that the OWNER and GROUP are specified instead of UIDs.
		/// </summary>
		SSH_FILEXFER_ATTR_OWNERGROUP	= 0x00000080,

		/// <summary>
		/// Sub-second timestamps supported.
		/// </summary>
		SSH_FILEXFER_ATTR_SUBSECOND_TIMES = 0x00000100,

		/// <summary>
		/// Extension attributes in this packet.
		/// </summary>
		SSH_FILEXFER_ATTR_EXTENDED		= 0x80000000,

		/// <summary>
		/// SSH_FILEXFER_ATTR_ACCESSTIME and SSH_FILEXFER_ATTR_ACMODTIME share 0x8, so naming either
		/// one sets the same bit. The mask evaluates to 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x20 | 0x80
		/// = 0xBF and excludes ACL, sub-second times and extended attributes.
		/// </summary>
		Supported = SSH_FILEXFER_ATTR_SIZE | SSH_FILEXFER_ATTR_UIDGID | SSH_FILEXFER_ATTR_PERMISSIONS | SSH_FILEXFER_ATTR_ACCESSTIME |
			SSH_FILEXFER_ATTR_CREATETIME | SSH_FILEXFER_ATTR_MODIFYTIME | SSH_FILEXFER_ATTR_OWNERGROUP,

		/// <summary>
		/// Differs from Supported only by leaving out the UID/GID bit and the access-time bit 0x8,
		/// giving 0x1 | 0x4 | 0x10 | 0x20 | 0x80 = 0xB5.
		/// </summary>
		Supported4 = SSH_FILEXFER_ATTR_SIZE | SSH_FILEXFER_ATTR_PERMISSIONS |
			SSH_FILEXFER_ATTR_CREATETIME | SSH_FILEXFER_ATTR_MODIFYTIME | SSH_FILEXFER_ATTR_OWNERGROUP,

		/// <summary>
		/// Includes 0x80000000, which lies beyond the range of int, so the uint base type is needed
		/// for this value.
		/// </summary>
		All = SSH_FILEXFER_ATTR_SIZE | SSH_FILEXFER_ATTR_UIDGID | SSH_FILEXFER_ATTR_PERMISSIONS | SSH_FILEXFER_ATTR_ACCESSTIME |
			SSH_FILEXFER_ATTR_CREATETIME | SSH_FILEXFER_ATTR_MODIFYTIME | SSH_FILEXFER_ATTR_ACL | SSH_FILEXFER_ATTR_OWNERGROUP |
			SSH_FILEXFER_ATTR_SUBSECOND_TIMES | SSH_FILEXFER_ATTR_EXTENDED
	}

	/// <summary>
	/// Server entity types.
	/// </summary>
	/// <remarks>
	/// This enum is used internally by Rebex for .NET library/product.
	/// </remarks>
	internal enum FxpType : uint {
		/// <summary>
		/// Values start at 1, so a zero FxpType matches no named member and has to be handled
		/// separately from UNKNOWN.
		/// </summary>
		SSH_FILEXFER_TYPE_REGULAR		= 1,
		SSH_FILEXFER_TYPE_DIRECTORY		= 2,
		SSH_FILEXFER_TYPE_SYMLINK		= 3,
		SSH_FILEXFER_TYPE_SPECIAL		= 4,
		SSH_FILEXFER_TYPE_UNKNOWN		= 5,
	}

	#endregion

	#region SCP constants

	
	/// <summary>
	/// SCP server response codes.
	/// </summary>
	/// <remarks>
	/// This enum is used internally by Rebex for .NET library/product.
	/// </remarks>
	internal enum ScpCommand : byte {
		/// <summary>
		/// The values 0 to 2 are status bytes of the reply, and the remaining members are ASCII
		/// letters that begin a command line. Both kinds share one byte, so a received byte maps to
		/// a member directly.
		/// </summary>
		SetSuccess		= 0,
		SetWarning		= 1,
		SetFatalError	= 2,
		/// <summary>
		/// The cast yields the character code, which is the byte value the comment states.
		/// </summary>
		CreateFile		= (byte) 'C', // 67
		CreateDirectory	= (byte) 'D', // 68
		FinishDirectory	= (byte) 'E', // 69
		SetTime			= (byte) 'T', // 84
	}

	/// <summary>
	/// Informs the direction of SCP transfer (upload, download).
	/// </summary>
	internal enum ScpTransferMode {
		/// <summary>
		/// Server sends to client.
		/// </summary>
		Sink = 0,
		/// <summary>
		/// Server receives data from client.
		/// </summary>
		Source = 1,
	}

	#endregion

	#region SFTP-specific constants

	/// <summary>
	/// Flags used when opening a remote file.
	/// </summary>
	[Flags]
	internal enum SftpOpenMode {
		/// <include file='_common.xml' path='comments/comment[@name="none"]/*' />
		None			= 0x00000000,
		/// <summary>
		/// Opens Sftp stream for read access. If file does not exist, an exception is thrown.
		/// </summary>
		Read			= 0x00000001,
		/// <summary>
		/// Opens Sftp stream for write access. If file does not exist, it is created. If file already exists,
		/// its content is preserved. Seeking is possible.
		/// </summary>
		Write			= 0x00000002,
		/// <summary>
		/// New data are accessible only by sequential read/write. File position is ignored. 
		/// </summary>
		Append			= 0x00000004,
		/// <summary>
		/// Creates new file. If file does not exist, no additional flags or operations are needed. 
		/// If file already exists, but you wish to create new, replacing old file, pass this flag, as well as 
		/// <see cref="Truncate">Truncate</see>. Seeking is possible.
		/// </summary>
		Create			= 0x00000008,
		/// <summary>
		/// If file already exists, it is overwritten and old content is lost. Seeking is possible.
		/// </summary>
		Truncate		= 0x00000010,
		/// <summary>
		/// Protects file from creation by other program. Any other program trying to create this file
		/// will receive error. 
		///
		/// <para>Generally useful when creating a log file. Does not protect from SFTP access.</para>
		///
		/// <para>This flag has no value for Read access.</para>
		/// </summary>
		Exclusive		= 0x00000020,
		/// <summary>
		/// If set, file is accessed in text, not binary mode.
		/// </summary>
		Text			= 0x00000040
	}

	/// <summary>
	/// Server brand. For logging purporses.
	/// </summary>
	/// <remarks>
	/// This enum is used internally by Rebex for .NET library/product.
	/// </remarks>
	internal enum SftpServerBrand {
		/// <summary>
		/// Zero is the value of an uninitialized field, so a brand that was never detected reads as
		/// Unknown.
		/// </summary>
		Unknown = 0,
		OpenSsh,
		GlobalScapeOld,
		/// <summary>
		/// Members are numbered implicitly after Unknown, so inserting one in the middle shifts
		/// every later value. New brands belong at the end if the numbers are stored or compared
		/// anywhere.
		/// </summary>
		WeOnlyDo1,
		WeOnlyDo2,
		ShellFtp,
		BitVise34,
		WsFtp,
		CoreFTP,
		JScape,
		ModSftp,
		GlobalScapeNew,
		/// <summary>
		/// BitVise5 and GlobalScapeNew come after the older entries of the same product instead of
		/// beside them, which keeps the earlier numbers unchanged.
		/// </summary>
		BitVise5,
		VShell
	}

	#endregion

	/// <summary>
	/// The same three meanings as CommandAvailabilityState without NotSupported, with No as the
	/// zero default.
	/// </summary>
	internal enum ThreeState {
		No	= 0,
		Yes	= 1,
		Unknown = 2
	}

	/// <summary>
	/// Log file entry types.
	/// </summary>
	internal enum LogArea {
		/// <summary>
		/// Command and Response tell apart the two directions of traffic in the log, while Info
		/// covers everything else.
		/// </summary>
		Info = 0,
		Command = 1,
		Response = 2,
	}

}
