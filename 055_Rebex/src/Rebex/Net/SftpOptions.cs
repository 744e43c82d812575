using System;

namespace Rebex.Net
{
	/// <summary>
	/// Represents various SFTP options which are applied before connecting to the server.
	/// </summary>
	/// <seealso cref="Sftp.SetSessionOptions(SftpOptions)"/>
	[Flags]
	public enum SftpOptions : int
	{
		/// <summary>
		/// No options specified.
		/// </summary>
		None			= 0,

		/// <summary>
		/// Prohibit the use of SFTP version 4. Forces the client to use older, version 3.
		/// </summary>
		DisableSftp4	= 0x0001,

		/// <summary>
		/// Disable the use of TransferQueue completely. This option defines the interaction with
		/// the server where there are potential problems that can be caused by out-of-order replies.
		/// </summary>
		DisableTransferQueue = 0x0002,

		/// <summary>
		/// By default, SFTP packets for read/write operations have the size of 32KB. Using this
		/// option forces the client to use packet size of 256KB for read/write operations,
		/// thus dramatically accelerating the file transfer. We do not recommend to apply this
		/// option when encountering difficulties with a particular server, however we found out
		/// that this option can lower the firewall throughput significantly (e.g. SshWeb type 1 or 2).
		/// </summary>
		UseLargeBuffers	= 0x0004,

		///<summary>
		/// When <see cref="Sftp.PutRaw(System.IO.Stream,string)"/> or <see cref="Sftp.GetRaw(string,System.IO.Stream)"/>
		/// is performed in transfer queue-enabled environment with server allowing out-of-order packet transfers, 
		/// turns off the use of <see cref="FileAccess.ReadWrite"/> <see cref="FileMode.Truncate"/> access
		/// because of large CPU overhead on the client side.
		///</summary>
		///<remarks>
		/// The Sftp object checks the stream which the packets are written to in order
		/// to choose the optimal access mode for the specific .NET Compact Framework device.
		/// In some cases, the object behavior may vary when using this option, but always preferring
		/// the ReadWrite access mode. We recommend to use this option for .NET Compact Framework clients,
		/// because those suffer from a large CPU overhead when using the ReadWrite access mode.
		///</remarks>
		UseReadWriteModeForDownloads = 0x0008,

		/// <summary>
		/// Disables calculation of transfer progress percents and of bytes-per-second
		/// transfer speed. For large PUT transfers, the progress percentage needs to be
		/// computed by knowing the length of the file. The Sftp object calls GetLength method
		/// on each file being transferred. Type this option if the server behaves abnormally
		/// in the presence of this GetLength call. The typical symptom is a file transfer that
		/// doesn't perform, or an abnormally high transfer speed.
		/// </summary>
		DisableProgressPercentage = 0x0010,

		/// <summary>
		/// Limits packet size to 32KB for GET/PUT/GetList operations. Larger packets (i.e.
		/// default 256KB) may accelerate the communication, however can cause problems with some
		/// routers or firewalls located in the route, e.g. Cisco PIX devices.
		/// </summary>
		UseSmallPackets		= 32,

		/// <summary>
		/// Setting this option caused the client to wait for a welcome message sent by the server before
		/// sending SFTP initialization message.
		/// </summary>
		/// <remarks>
		/// The Rebex Secure FTP/SSH server can be configured to complain about itself when client doesn't
		/// observe the SFTP protocol. This complaint contains text information about the server name, login
		/// times and restrictions. This option forces the client to wait for the complaint before proceeding
		/// with establishing the connection. Enable this option only when it is explicitly stated
		/// by the server documentation.
		/// </remarks>
		WaitForServerWelcomeMessage = 65536,
	}
}
