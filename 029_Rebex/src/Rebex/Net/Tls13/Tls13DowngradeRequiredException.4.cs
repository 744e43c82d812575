using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13
{
	/// <summary>
	/// Exception thrown when the TLS implementation must back down to a previous version to interoperate with other side.
	/// </summary>
	[Serializable]
	internal class Tls13DowngradeRequiredException : Tls13Exception
	{
		/// <summary>
		/// Message of the exception.
		/// </summary>
		public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

		/// <summary>
		/// Creates a new instance of the <see cref="Tls13DowngradeRequiredException"/> exception.
		/// </summary>
		/// <param name="endPointRole">Endpoint role.</param>
		/// <param name="requestedTlsVersion">Requested TLS version.</param>
		/// <param name="clientHelloRawData">ClientHello data.</param>
		/// <param name="replayReceivedData">Received replay data.</param>
		public Tls13DowngradeRequiredException(TlsEndPointRole endPointRole, TlsVersion requestedTlsVersion,
								ArrayRange<byte> clientHelloRawData, ArrayRange<byte> replayReceivedData)
			: base("TLS 1.3 - downgrade required.")
		{
			// A downgrade must name the side that raised it, so the None role is rejected.
			if (endPointRole == TlsEndPointRole.None)
				throw new ArgumentException("endPointRole");
			// Both byte ranges are required because the handshake data is replayed at the older
			// version; these checks test IsNull, not length.
			if (clientHelloRawData.IsNull)
				throw new ArgumentException("clientHelloRawData");
			if (replayReceivedData.IsNull)
				throw new ArgumentException("replayReceivedData");

			// All checks run before any property is set. RedirectSocketTask is not set here and
			// stays null until code in this assembly assigns it.
			this.EndPointRole = endPointRole;
			// The requested version is stored as given, with no check of its value.
			this.RequestedTlsVersion = requestedTlsVersion;
			this.ReplayReceivedData = replayReceivedData;
			this.ClientHelloRawData = clientHelloRawData;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="Tls13DowngradeRequiredException"/> exception.
		/// </summary>
		/// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
		protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Data of the received ClientHello handshake message.
		/// </summary>
		public ArrayRange<byte> ClientHelloRawData { get; private set; }

		/// <summary>
		/// Type of the exception.
		/// </summary>
		public override Tls13ExceptionType Type => Tls13ExceptionType.DowngradeRequired;

		/// <summary>
		/// Role of the endpoint.
		/// </summary>
		public TlsEndPointRole EndPointRole { get; private set; }

		/// <summary>
		/// Requested version of TLS.
		/// </summary>
		public TlsVersion RequestedTlsVersion { get; private set; }

		/// <summary>
		/// Received replay data.
		/// </summary>
		public ArrayRange<byte> ReplayReceivedData { get; private set; }

		/// <summary>
		/// Redirect socket task.
		/// </summary>
		public Task RedirectSocketTask { get; internal set; }
	}
}
