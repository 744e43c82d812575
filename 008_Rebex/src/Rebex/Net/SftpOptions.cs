using System;
using System.ComponentModel;

namespace Rebex.Net;

/// <summary>
/// Defines the options that are used to configure the behavior of an internal Sftp object.
/// </summary>
[Flags]
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public enum SftpOptions
{
	/// <summary>
	/// No special option is set, the behavior is default.
	/// </summary>
	None = 0,
	/// <summary>
	/// Use older version SFTPv3 only.
	/// </summary>
	DisableSftp4 = 1,
	/// <summary>
	/// This option is obsolete. There is no longer a transfer queue that could be disabled.
	/// </summary>
	DisableTransferQueue = 2,
	/// <summary>
	/// Use large buffers for file transfer.
	/// </summary>
	UseLargeBuffers = 4,
	/// <summary>
	/// Open the remote file for reading and writing instead of reading only when downloading it.
	/// </summary>
	UseReadWriteModeForDownloads = 8,
	/// <summary>
	/// Disable calculating progress percentage while transferring files.
	/// </summary>
	DisableProgressPercentage = 0x10,
	/// <summary>
	/// Use smaller packets for file transfer.
	/// </summary>
	UseSmallPackets = 0x20,
	/// <summary>
	/// Wait for the server welcome message immediately after the connection is established (before the login).
	/// </summary>
	WaitForServerWelcomeMessage = 0x10000,
	/// <summary>
	/// Postpone closing of the channel when the Close method is called.
	/// </summary>
	PostponeChannelClose = 0x40000
}
