using System;
using System.Globalization;
using Networking;
using Rebex.Net.Internal;
using StringFormatter = Rebex.StringUtil;

namespace Rebex.Net {

	/// <summary>
	/// The exception that is thrown when a blocking operation has completed exceptionally.
	/// </summary>
	[Serializable]
	public partial class SshException : SessionException
	{
		[NonSerialized]
		string messageFormat;

		/// <summary>
		/// Gets what went wrong.
		/// </summary>
		public SshExceptionStatus Status
		{
			get
			{
				// Status and the other values live in the Data dictionary, which is serializable,
				// so they survive serialization. Each getter falls back to a default when its key
				// is missing or holds the wrong type.
				return Data[global::fb.fq(30032)] is SshExceptionStatus status ? status : SshExceptionStatus.UnclassifiableError;
			}
		}

		internal SshDisconnectReason DisconnectReason
		{
			get
			{
				// Only the constructors that take a reason store it; the others leave None.
				return Data[global::fb.fq(30042)] is SshDisconnectReason reason ? reason : SshDisconnectReason.None;
			}
		}

		internal bool IsRemote
		{
			get
			{
				return Data[global::fb.fq(30028)] is bool remote ? remote : false;
			}
		}

		internal bool IsDisconnect
		{
			get
			{
				// Counts as a disconnect when the remote side ended the session or a nonzero
				// disconnect reason is present.
				return (IsRemote || (int)DisconnectReason != 0);
			}
		}

		internal string AdditionalInfo
		{
			get { return Data[global::fb.fq(30006)] as string; }
			set { Data[global::fb.fq(30006)] = value; }
		}


		/// <summary>
		/// Gets failure details.
		/// </summary>
		public SshFailure GetFailure() {
			return Data[global::fb.fq(30009)] as SshFailure;
		}

		internal void SetFailure(SshFailure failure) {
			Data[global::fb.fq(30009)] = failure;
		}

		/// <summary>
		/// Marked NonSerialized, so a deserialized instance formats as its plain Message.
		/// </summary>
		internal string MessageFormat
		{
			get { return messageFormat; }
			set { messageFormat = value; }
		}

		internal string GetFormattedMessage()
		{
			return messageFormat == null ? Message : StringFormatter.Format(messageFormat, Message);
		}


		/// <summary>
		/// Builds the message from the side that disconnected, a subject for the known reason codes
		/// and the description. Unknown codes show their numeric value.
		/// </summary>
		static string FormatDisconnectMessage(SshDisconnectReason reason, bool remote, string description) {
			string subject;
			switch (reason) {
				case SshDisconnectReason.HostNotAllowedToConnect: subject = global::fb.fq(29999); break;
				case SshDisconnectReason.ProtocolError: subject = global::fb.fq(29967); break;
				case SshDisconnectReason.KeyExchangeFailed: subject = global::fb.fq(30207); break;
				case SshDisconnectReason.MacError: subject = global::fb.fq(30186); break;
				case SshDisconnectReason.CompressionError: subject = global::fb.fq(30144); break;
				case SshDisconnectReason.ServiceNotAvailable: subject = global::fb.fq(30141); break;
				case SshDisconnectReason.ProtocolVersionNotSupported: subject = global::fb.fq(30122); break;
				case SshDisconnectReason.HostKeyNotVerifiable: subject = global::fb.fq(30088); break;
				case SshDisconnectReason.ConnectionLost: subject = global::fb.fq(30307); break;
				case SshDisconnectReason.ByApplication: subject = global::fb.fq(30290); break;
				case SshDisconnectReason.TooManyConnections: subject = global::fb.fq(30257); break;
				case SshDisconnectReason.AuthCancelledByUser: subject = global::fb.fq(30255); break;
				case SshDisconnectReason.NoMoreAuthMethodsAvailable: subject = global::fb.fq(30222); break;
				case SshDisconnectReason.IllegalUserName: subject = global::fb.fq(30429); break;
				default: subject = StringFormatter.Format(global::fb.fq(30414), (int)reason); break;
			}
			return StringFormatter.Format(global::fb.fq(30394), remote ? global::fb.fq(30561) : global::fb.fq(30587), subject, description);
		}


		internal SshException(bool isRemote, SshDisconnectReason reason, string message, Exception inner) : base(message, inner)
		{
			SetData(SshExceptionStatus.ProtocolError, isRemote, reason, inner);
			Data[global::fb.fq(30042)] = reason;
		}

		internal SshException(string message, Exception inner, SshExceptionStatus status) : base(message, inner)
		{
			SetData(status, false, SshDisconnectReason.None, inner);
		}

		internal SshException(bool isRemote, SshDisconnectReason reason, string description) : this(isRemote, reason, FormatDisconnectMessage(reason, isRemote, description), null)
		{
		}


		internal SshException(SshDisconnectReason reason, string message) : this(false, reason, message, null)
		{
		}


		internal SshException(SshDisconnectReason reason, string message, Exception inner) : this(false, reason, message, inner)
		{
		}


		internal SshException(SshExceptionStatus status, string message) : this(message, null, status)
		{
		}

		/// <summary>
		/// Wraps another SshException, reusing its formatted message and copying its status, origin
		/// and reason. AdditionalInfo is carried over through SetData because the original is
		/// passed as the inner exception.
		/// </summary>
		internal SshException(SshException e) : base(e.GetFormattedMessage(), e)
		{
			SetData(e.Status, e.IsRemote, e.DisconnectReason, e);
			Data[global::fb.fq(30042)] = e.DisconnectReason;
		}

		/// <summary>
		/// Initializes a new instance of the SshException class with its message set to an empty string.
		/// </summary>
		public SshException()
			: this((string)null, null) {
		}

		/// <summary>
		/// Initializes a new instance of the SshException class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public SshException(string message)
			: this(message, null) {
		}

		/// <summary>
		/// Initializes a new instance of the SshException class with a specified error message and 
		/// a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception</param>
		/// <param name="inner">The exception that is the cause of the current exception. 
		/// If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception.</param>
		public SshException(string message, Exception inner)
			: this(message, inner, SshExceptionStatus.UnclassifiableError) {
		}

		void SetData(SshExceptionStatus status, bool remote, SshDisconnectReason reason, Exception inner) {
			ProblemType problem;
			switch (status) {
				case SshExceptionStatus.ConnectFailure: problem = ProblemType.ConnectFailure; break;
				case SshExceptionStatus.ProtocolError: problem = ProblemType.ProtocolError; break;
				case SshExceptionStatus.ConnectionClosed: problem = ProblemType.ConnectionFailure; break;
				case SshExceptionStatus.SocketError: problem = ProblemType.ConnectionFailure; break;
				case SshExceptionStatus.OperationFailure: problem = ProblemType.OperationFailure; break;
				case SshExceptionStatus.OperationAborted: problem = ProblemType.OperationAborted; break;
				case SshExceptionStatus.Timeout: problem = ProblemType.Timeout; break;
				default: problem = ProblemType.Unknown; break;
			}
			// Only the status and remote flag are stored under keys the getters read back. The
			// problem type and reason code and name are stored under other keys.
			Data[global::fb.fq(30032)] = status;
			Data[global::fb.fq(30028)] = remote;
			Data[global::fb.fq(5490)] = problem;
			// Uses the invariant culture, so the reason code text does not depend on the current
			// locale.
			Data[global::fb.fq(5499)] = ((int)reason).ToString(CultureInfo.InvariantCulture);
			Data[global::fb.fq(5486)] = GetReasonName(reason);
			// Only a non-null AdditionalInfo from an inner SshException is copied, so an existing
			// value is never cleared.
			if (inner is SshException n && n.AdditionalInfo != null) AdditionalInfo = n.AdditionalInfo;
		}


		static string GetReasonName(SshDisconnectReason reason) {
			switch (reason) {
				case SshDisconnectReason.Unspecified:					return global::fb.fq(30574);
				case SshDisconnectReason.None:							return global::fb.fq(30550);
				case SshDisconnectReason.HostNotAllowedToConnect:		return global::fb.fq(30554);
				case SshDisconnectReason.ProtocolError:					return global::fb.fq(30514);
				case SshDisconnectReason.KeyExchangeFailed:				return global::fb.fq(30496);
				case SshDisconnectReason.Reserved:						return global::fb.fq(30482);
				case SshDisconnectReason.MacError:						return global::fb.fq(30469);
				case SshDisconnectReason.CompressionError:				return global::fb.fq(30476);
				case SshDisconnectReason.ServiceNotAvailable:			return global::fb.fq(30719);
				case SshDisconnectReason.ProtocolVersionNotSupported:	return global::fb.fq(30699);
				case SshDisconnectReason.HostKeyNotVerifiable:			return global::fb.fq(30671);
				case SshDisconnectReason.ConnectionLost:				return global::fb.fq(30650);
				case SshDisconnectReason.ByApplication:					return global::fb.fq(30635);
				case SshDisconnectReason.TooManyConnections:			return global::fb.fq(30595);
				case SshDisconnectReason.AuthCancelledByUser:			return global::fb.fq(30844);
				case SshDisconnectReason.NoMoreAuthMethodsAvailable:	return global::fb.fq(30802);
				case SshDisconnectReason.IllegalUserName:				return global::fb.fq(30777);
				// Undefined reason values fall back to their number, so every reason yields a
				// name.
				default:												return ((int)reason).ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}
