using System;
using System.Threading.Tasks;

namespace Rebex
{
	/// <summary>
	/// Carries what is needed to continue a handshake on an older TLS version.
	/// NegotiatedProtocolCompatibleTlsVersionTask stays null until internal code assigns it after
	/// the exception is created.
	/// </summary>
	internal class Tls13NegotiatedTlsVersionException : Net.Tls13.Tls13Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13NegotiatedTlsVersionException"/> class.
		/// </summary>
		/// <param name="endPointRole">Role of the current endpoint.</param>
		/// <param name="requestedTlsVersion">TLS version requested by the other endpoint.</param>
		/// <param name="clientHelloRawData">ClientHello message data. Required for further handling.</param>
		/// <param name="replayReceivedData">Array of received data that should be replayed. Required for further handling.</param>
		public Tls13NegotiatedTlsVersionException(
			TlsEndPointRole endPointRole,
			TlsVersion requestedTlsVersion,
			ArraySegment<byte> clientHelloRawData,
			ArraySegment<byte> replayReceivedData)
			: base(message)
		{
			// The continuation needs to know which side it runs as, so an unset role is rejected.
			if (endPointRole == TlsEndPointRole.None)
				throw new ArgumentException(nameof(endPointRole));
			// Both segments are needed to continue, so each is checked before any property is set.
			if (clientHelloRawData.IsNull)
				throw new ArgumentException(nameof(clientHelloRawData));
			if (replayReceivedData.IsNull)
				throw new ArgumentException(nameof(replayReceivedData));

			this.EndPointRole = endPointRole;
			this.RequestedTlsVersion = requestedTlsVersion;

			// ArraySegment only wraps the caller's array, so that buffer must not be reused while
			// the exception is handled.
			this.ReplayReceivedData = replayReceivedData;
			this.ClientHelloRawData = clientHelloRawData;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13NegotiatedTlsVersionException"/> class with serialized data. 
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected Tls13NegotiatedTlsVersionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Gets ClientHello message data.
		/// </summary>
		public ArraySegment<byte> ClientHelloRawData { get; private set; }
		#region TlsException Members
		/// <summary>
		/// Gets type of TLS exception.
		/// </summary>
		public override Tls13ExceptionType Type { get { return Tls13ExceptionType.NegotiatedTlsVersionException; } }
		/// <summary>
		/// Gets role of the current endpoint.
		/// </summary>
		public TlsEndPointRole EndPointRole { get; private set; }
		/// <summary>
		/// Gets TLS version requested by the other endpoint.
		/// </summary>
		public TlsVersion RequestedTlsVersion { get; private set; }
		/// <summary>
		/// Gets array of received data that should be replayed.
		/// </summary>
		public ArraySegment<byte> ReplayReceivedData { get; private set; }
		/// <summary>
		/// Gets <see cref="Task"/> that handles further communication with other end point.
		/// </summary>
		public Task NegotiatedProtocolCompatibleTlsVersionTask { get; internal set; }

		/// <summary>
		/// A constant, so the constructor can pass it to the base constructor.
		/// </summary>
		public const string message = "TLS 1.3 - downgrade required.";
		#endregion
	}
}
