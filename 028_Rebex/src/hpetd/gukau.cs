/*
 * Holds the per-session state of an FTP server connection: the fixed reply texts and the response
 * objects prebuilt from them, the default ports and buffer sizes, and fields for the control
 * channel, the data connection, transfer settings and cancellation. The class is partial, so these
 * fields are shared with the rest of its members. The reply constants feed the static response
 * fields once, at type initialization.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace hpetd {
	internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq {
		/// <summary>
		/// Each reply starts with its three-digit FTP status code: 220 for readiness, 425 for data
		/// connection failures, 5xx for rejected commands and errors.
		/// </summary>
		const string ReadyReply = "220 Rebex FTP Server ready.";
		const string CannotOpenDataConnectionReply = "425 Cannot open data connection.";
		const string DataConnectionTimedOutReply = "425 Attempt to open data connection timed out.";
		const string SecureDataConnectionTimedOutReply = "425 Attempt to secure data connection timed out.";
		const string CannotSecureDataConnectionReply = "425 Cannot secure data connection.";
		const string TlsResumptionRequiredReply = "425 Cannot secure data connection - TLS session resumption required.";
		const string TlsResumptionFailedReply = "425 Cannot secure data connection - TLS session resumption failed.";
		const string CommandTooLongReply = "500 Command too long.";
		const string NotAllowedAfterEpsvAllReply = "500 Command not allowed after 'EPSV ALL'.";
		const string PasvNotAllowedOnIPv6Reply = "500 'PASV' not allowed when using IPv6.";
		const string InvalidArgumentReply = "501 Invalid argument.";
		const string AuthDisabledReply = "502 'AUTH' command disabled.";
		const string ExpectedRntoReply = "503 Expected 'RNTO' command.";
		const string ExpectedRnfrReply = "503 Expected 'RNFR' before 'RNTO' command.";
		const string ExpectedAuthReply = "503 Expected 'AUTH' command.";
		/// <summary>
		/// Composite format string whose {0} appears twice, so one argument fills both places; with
		/// "RETR" it reads "503 Cannot process 'RETR' command after 'REST'. ... Send 'RETR' again
		/// now."
		/// </summary>
		const string RestCanceledReplyFormat = "503 Cannot process '{0}' command after 'REST'. Canceling 'REST' settings. Send '{0}' again now.";
		const string NotLoggedInReply = "530 Not logged in.";
		const string PassExpectedReply = "530 Not logged in. 'PASS' command expected.";
		const string InternalErrorReply = "550 Internal server error.";
		const string OperationTimedOutReply = "550 Operation timed out.";
		const string NoSuchFileReply = "550 No such file or directory.";

		/// <summary>
		/// Static readonly, so each response is built once from its reply text and shared by every
		/// session instance.
		/// </summary>
		private static readonly sztfq ReadyResponse = sztfq.qlzqe(ReadyReply);
		private static readonly sztfq CannotOpenDataConnectionResponse = sztfq.qlzqe(CannotOpenDataConnectionReply);
		private static readonly sztfq DataConnectionTimedOutResponse = sztfq.qlzqe(DataConnectionTimedOutReply);
		private static readonly sztfq SecureDataConnectionTimedOutResponse = sztfq.qlzqe(SecureDataConnectionTimedOutReply);
		private static readonly sztfq CannotSecureDataConnectionResponse = sztfq.qlzqe(CannotSecureDataConnectionReply);
		private static readonly sztfq TlsResumptionRequiredResponse = sztfq.qlzqe(TlsResumptionRequiredReply);
		private static readonly sztfq TlsResumptionFailedResponse = sztfq.qlzqe(TlsResumptionFailedReply);
		internal const string ProtocolName = "FTP";
		private const int DefaultPort = 21;
		/// <summary>
		/// Evaluates to 22 * 45 = 990.
		/// </summary>
		private const int DefaultImplicitTlsPort = (int)22 * 45;
		private const int BufferSize = 4096;
		/// <summary>
		/// Evaluates to 16 * 4096 = 65536 bytes, sixteen times BufferSize.
		/// </summary>
		private const int LargeBufferSize = (int)16 * 4096;
		private sztfq currentCommand;
		private readonly gnnhw server;
		private readonly wnjvo settings;
		private readonly int sessionId;
		private readonly uaeey controlChannel;
		private readonly ixpfv endpointInfo;
		private readonly blqeo sessionState;
		private readonly iescj logger;
		private readonly smalc receiveCodec;
		private readonly smalc sendCodec;
		private readonly lwptj[] handlers;
		private readonly pgsub eventSink;
		private readonly ipzpw context;
		private readonly string sessionName;
		private readonly DateTime startTime;
		private readonly lgeey statistics;
		/// <summary>
		/// Readonly for the session's lifetime, unlike the command and transfer sources below,
		/// which can be reassigned.
		/// </summary>
		private readonly CancellationTokenSource sessionCancellation;
		private CancellationTokenSource commandCancellation;
		private CancellationTokenSource transferCancellation;
		private Task pendingTask;
		private gwhep state;
		private ryigc commandTimer;
		private string userName;
		private Exception pendingError;
		private bool isClosing;
		private bool extendedListing;
		private Socket dataSocket;
		private uaeey channel;
		/// <summary>
		/// Holds the data connection still being opened, alongside secureDataTask for the step that
		/// secures it.
		/// </summary>
		private Task<jhtis> dataConnectionTask;
		private Task<cytgk> secureDataTask;
		private ArraySegment<byte> receiveBuffer;
		private nkdrv dataConnection;
		private vibhf transferType;
		private howju transferStructure;
		private otqbv transferMode;
		private xsuym protection;
		private string renameFrom;
		private bool optionEnabled;
		private wbbxz listingFormat;
		private fbtky listingKind;
		/// <summary>
		/// Restart position paired with the REST reply above, which describes 'REST' settings being
		/// canceled when a command cannot follow them.
		/// </summary>
		private long restartOffset;
		private bool isQuitRequested;
		private fiqxx[] features;
		private object tag;
		private string tagText;
		/// <summary>
		/// Event delegate whose arguments carry an Exception.
		/// </summary>
		private EventHandler<zyozm<Exception>> sessionEnded;
	}
}
