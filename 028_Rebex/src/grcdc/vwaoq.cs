/*
 * Holds the declared state of an FTP server session class: fixed FTP reply strings, each starting
 * with its three-digit status code, default ports, a timeout and buffer sizes, and per-session
 * fields for the control and data connections, the user, transfer settings and cancellation. Only
 * constants and fields are shown here, so the order in which they are set and read lives in other
 * parts of the class.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
namespace grcdc
{
	internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb
	{
		/// <summary>
		/// The 220 greeting that an FTP server sends when a client first connects.
		/// </summary>
		private const string ReadyReply = "220 Rebex FTP Server ready.";

		private const string CannotOpenDataConnectionReply = "425 Cannot open data connection.";

		private const string DataConnectionOpenTimedOutReply = "425 Attempt to open data connection timed out.";

		private const string DataConnectionSecureTimedOutReply = "425 Attempt to secure data connection timed out.";

		private const string CannotSecureDataConnectionReply = "425 Cannot secure data connection.";

		/// <summary>
		/// Covers the case where the data connection's TLS handshake must resume the control
		/// connection's TLS session.
		/// </summary>
		private const string SessionResumptionRequiredReply = "425 Cannot secure data connection - TLS session resumption required.";

		private const string CommandTooLongReply = "500 Command too long.";

		/// <summary>
		/// Under RFC 2428, once a client sends EPSV ALL it agrees to use only EPSV for data
		/// connections, so other data-port commands are refused.
		/// </summary>
		private const string NotAllowedAfterEpsvAllReply = "500 Command not allowed after 'EPSV ALL'.";

		/// <summary>
		/// The PASV reply format can only carry an IPv4 address and port, so it cannot describe an
		/// IPv6 endpoint.
		/// </summary>
		private const string PasvNotAllowedWithIPv6Reply = "500 'PASV' not allowed when using IPv6.";

		private const string InvalidArgumentReply = "501 Invalid argument.";

		private const string AuthDisabledReply = "502 'AUTH' command disabled.";

		private const string ExpectedRntoReply = "503 Expected 'RNTO' command.";

		private const string ExpectedRnfrReply = "503 Expected 'RNFR' before 'RNTO' command.";

		private const string ExpectedAuthReply = "503 Expected 'AUTH' command.";

		/// <summary>
		/// The {0} placeholder appears twice, so formatting with "STOR" names STOR both as the
		/// refused command and as the one to resend.
		/// </summary>
		private const string CommandAfterRestReplyFormat = "503 Cannot process '{0}' command after 'REST'. Canceling 'REST' settings. Send '{0}' again now.";

		private const string NotLoggedInReply = "530 Not logged in.";

		private const string PassExpectedReply = "530 Not logged in. 'PASS' command expected.";

		private const string AcctExpectedReply = "530 Not logged in. 'ACCT' command expected.";

		private const string InternalErrorReply = "550 Internal server error.";

		private const string InvalidPathReply = "550 Invalid path.";

		private const string OperationTimedOutReply = "550 Operation timed out.";

		private const string NoSuchFileReply = "550 No such file or directory.";

		private static readonly yggjo sharedEntry1;

		private static readonly yggjo sharedEntry2;

		private static readonly yggjo sharedEntry3;

		private static readonly yggjo sharedEntry4;

		private static readonly yggjo sharedEntry5;

		private static readonly yggjo sharedEntry6;

		internal const string ProtocolName = "FTP";

		/// <summary>
		/// 21 is the standard FTP control port.
		/// </summary>
		private const int DefaultPort = 21;

		/// <summary>
		/// 990 is the standard port for FTP over implicit TLS.
		/// </summary>
		private const int DefaultImplicitTlsPort = 990;

		private const int DefaultTimeout = 60000;

		/// <summary>
		/// 4096 bytes is 4 KiB, and the large size of 65536 is 64 KiB.
		/// </summary>
		private const int SmallBufferSize = 4096;

		private const int LargeBufferSize = 65536;

		private yggjo currentEntry;

		private readonly ykfti owner;

		private readonly lepts context;

		private readonly int sessionId;

		private readonly xlind settings;

		private readonly nsltr logger;

		private readonly wxmkr fileSystem;

		private readonly eiukm authenticator;

		private readonly buxio inputLimiter;

		private readonly buxio outputLimiter;

		private readonly mnydc[] handlers;

		private readonly zgxkt controlConnection;

		private readonly fwjqq endpoint;

		private readonly string serverName;

		private readonly bool implicitTls;

		private readonly DateTime startTime;

		private readonly qwlhz security;

		private readonly ddpmp dataOptions;

		private readonly ygrlb statistics;

		/// <summary>
		/// Readonly and scoped to the whole session, while the operation and data sources below can
		/// be replaced.
		/// </summary>
		private readonly CancellationTokenSource sessionCancellation;

		private CancellationTokenSource operationCancellation;

		private CancellationTokenSource dataCancellation;

		private Task pendingTask;

		private csecb user;

		private mnkjz transferState;

		private string userName;

		private Exception lastError;

		private Socket dataSocket;

		private ArraySegment<byte> buffer;

		private mpmla dataConnection;

		private phvhi passiveListener;

		private emfit activeEndpoint;

		private btvtd transferMode;

		private string renameFrom;

		/// <summary>
		/// Once set, this flag is what should trigger the 'EPSV ALL' refusal reply.
		/// </summary>
		private bool epsvAll;

		private object state;

		private string currentDirectory;

		private EventHandler<wsztv<Exception>> errorOccurred;
	}
}
