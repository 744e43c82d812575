using System;
using System.Net.Sockets;
using System.Runtime.Serialization;

namespace fimpx
{
	[Serializable]
	public class wsuef : eqfkw
	{
		// Names of custom serialization properties
		private const string proxyStatusName = "ProxyStatus";
		private const string errorCodeName = "ErrorCode";

		/// <summary>
		/// Gets the network operation return status.
		/// </summary>
		/// <value>Status code.</value>
		public aetxa qldgj
		{
			get {
				// Status and error code live in the exception Data dictionary under fixed keys,
				// with defaults when the entry is missing or of another type.
				var stored = Data[eu.fj(895)]; if (stored is aetxa status) return status;
				return aetxa.vjvwv;
			}
			set {
				Data[eu.fj(895)] = value;
				// Every status change also updates the base exception status, so the two never
				// disagree.
				UpdateStatus();
			}
		}

		/// <summary>
		/// Gets the low-level network error code.
		/// </summary>
		public int dwqmg
		{
			get {
				var stored = Data[eu.fj(771)]; if (stored is int code) return code;
				return 0;
			}
			set {
				Data[eu.fj(771)] = value;
			}
		}

		/// <summary>
		/// Deserializes a <see cref="wsuef" /> from a stream.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
		protected wsuef(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// Initializes a new instance of the wsuef class with a specified error message, status code, error code and inner exception.
		internal wsuef(string message, aetxa status, int errorCode, Exception inner)
			: base(message, inner)
		{
			qldgj = status;
			dwqmg = errorCode;
		}

		// Initializes a new instance of the wsuef class with a specified error message, status code and error code.
		internal wsuef(string message, aetxa status, int errorCode)
			: base(message)
		{
			qldgj = status;
			dwqmg = errorCode;
		}

		/// <summary>
		/// Initializes a new instance of the wsuef class.
		/// </summary>
		public wsuef(string message, aetxa status)
			: base(message)
		{
			qldgj = status;
		}

		/// <summary>
		/// Initializes a new instance of the wsuef class with a specified error message, a status code
		/// and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="status">The status of the network operation.</param>
		/// <param name="innerException">The exception that is the cause of the current exception,
		/// or a null reference if no inner exception is specified.</param>
		public wsuef(string message, aetxa status, Exception innerException)
			: base(message, innerException)
		{
			qldgj = status;
		}

		// Initializes a new instance of the wsuef class using System.Net.Sockets.SocketException exception information.
		// The status is derived from the socket error code, which is stored as the error code.
		public wsuef(SocketException e)
			: this(qgsed.dwqzm(e), GetStatus(e), e)
		{
			// The raw socket error code is stored after the delegated constructor has already set
			// the status.
			dwqmg = qgsed.kykrr(e);
		}
		
		// Initializes a new instance of the wsuef class using System.Net.Sockets.SocketException exception information and custom status.
		internal wsuef(SocketException e, aetxa status)
			: this(qgsed.dwqzm(e), status, e)
		{
			dwqmg = qgsed.kykrr(e);
		}

		private static aetxa GetStatus(SocketException exception)
		{
			switch (qgsed.kykrr(exception))
			{
				case (int)SocketError.ConnectionAborted: return aetxa.ccyvx;
				case (int)SocketError.NotConnected: return aetxa.tvpzb;
				case (int)SocketError.NetworkUnreachable:
				case (int)SocketError.TimedOut:
				case (int)SocketError.ConnectionRefused:
				case (int)SocketError.HostDown:
				case (int)SocketError.HostUnreachable:
					return aetxa.kzfat;
			}
			// Socket errors not listed above all map to the same general status.
			return aetxa.aivse;
		}

		// Returns a detailed description of a SocketException.
		public static string inygu(SocketException exception)
		{
			return qgsed.dwqzm(exception);
		}

		// Updates the base exception's status according to the status property.
		// Done always when the status property is set.
		private void UpdateStatus()
		{
			switch (qldgj)
			{
				case aetxa.kzfat:
				case aetxa.tvpzb:
					renpz = nufqr.ldffg;
					return;
				case aetxa.ccyvx:
					renpz = nufqr.dmydu;
					return;
				case aetxa.aivse:
					renpz = nufqr.pssuc;
					return;
				case aetxa.usrto:
				case aetxa.nsnis:
					renpz = nufqr.upkyx;
					return;
				case aetxa.mjbhu:
					renpz = nufqr.wthfq;
					return;
				case aetxa.hkwrm:
				case aetxa.mcual:
					renpz = nufqr.whisd;
					return;
				case aetxa.vjvwv:
					renpz = nufqr.alhio;
					return;
				case aetxa.ymftn:
					renpz = nufqr.hgqdk;
					return;
				case aetxa.axxfy:
					renpz = nufqr.xbejy;
					return;
				// Unlisted statuses map to the same value as vjvwv.
				default:
					renpz = nufqr.alhio;
					return;
			}
		}
	}
}
