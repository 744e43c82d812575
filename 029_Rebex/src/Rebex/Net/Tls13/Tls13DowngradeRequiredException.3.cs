/*
 * An exception that carries the data for retrying a handshake at another protocol version: the
 * endpoint role, the requested version, the raw ClientHello bytes and the received bytes to
 * replay. The public constructor checks and stores the first four values. DowngradeContext is
 * filled in separately, through its internal setter.
 */
using System;

namespace Rebex.Net.Tls13
{
	internal class Tls13DowngradeRequiredException : Tls13Exception
	{
		/// <summary>
		/// The constructor passes the same text to the base as a literal, so editing this constant
		/// alone does not change the message.
		/// </summary>
		public const string DefaultMessage = "TLS 1.3 - downgrade required.";

		private ArrayView<byte> clientHelloRawData;

		private EndPointRole endPointRole;

		private Tls13ProtocolVersion requestedTlsVersion;

		private ArrayView<byte> replayReceivedData;

		/// <summary>
		/// No constructor sets this field, so it stays null until internal code assigns
		/// DowngradeContext.
		/// </summary>
		private Tls13DowngradeContext downgradeContext;

		public ArrayView<byte> ClientHelloRawData
		{
			get
			{
				return clientHelloRawData;
			}
			private set
			{
				clientHelloRawData = value;
			}
		}

		public override Tls13ErrorType Type => Tls13ErrorType.DowngradeRequired;

		public EndPointRole EndPointRole
		{
			get
			{
				return endPointRole;
			}
			private set
			{
				endPointRole = value;
			}
		}

		public Tls13ProtocolVersion RequestedTlsVersion
		{
			get
			{
				return requestedTlsVersion;
			}
			private set
			{
				requestedTlsVersion = value;
			}
		}

		public ArrayView<byte> ReplayReceivedData
		{
			get
			{
				return replayReceivedData;
			}
			private set
			{
				replayReceivedData = value;
			}
		}

		public Tls13DowngradeContext DowngradeContext
		{
			get
			{
				return downgradeContext;
			}
			internal set
			{
				downgradeContext = value;
			}
		}

		public Tls13DowngradeRequiredException(EndPointRole endPointRole, Tls13ProtocolVersion requestedTlsVersion, ArrayView<byte> clientHelloRawData, ArrayView<byte> replayReceivedData)
			: base("TLS 1.3 - downgrade required.")
		{
			// The role must not be None and both byte views must be non-empty. Each failure throws
			// ArgumentException with the parameter name as its message, before any property is
			// set.
			if ((endPointRole == EndPointRole.None) ? true : false)
			{
				throw new ArgumentException("endPointRole");
			}
			if (clientHelloRawData.IsEmpty ? true : false)
			{
				throw new ArgumentException("clientHelloRawData");
			}
			if (replayReceivedData.IsEmpty ? true : false)
			{
				throw new ArgumentException("replayReceivedData");
			}
			EndPointRole = endPointRole;
			RequestedTlsVersion = requestedTlsVersion;
			ReplayReceivedData = replayReceivedData;
			ClientHelloRawData = clientHelloRawData;
		}

		/// <summary>
		/// Only base state is restored here, so after deserialization all five fields hold their
		/// default values.
		/// </summary>
		protected Tls13DowngradeRequiredException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
