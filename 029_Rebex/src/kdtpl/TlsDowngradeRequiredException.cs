/*
 * Exception that holds what is needed to redo a handshake at a lower TLS version: the endpoint
 * role, the requested version, the raw ClientHello bytes and the data already received for replay.
 * The public constructor checks and stores these, and ReplayTask can be attached later inside the
 * assembly.
 */
using System;
using System.Threading.Tasks;

#pragma warning disable 1591

namespace kdtpl
{
	class TlsDowngradeRequiredException : Rebex.Net.Tls13.Tls13Exception
	{
		public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

		public TlsDowngradeRequiredException(bqzjo endPointRole, gbews requestedTlsVersion, lcnuw<byte> clientHelloRawData, lcnuw<byte> replayReceivedData)
			: base(DowngradeRequiredMessage)
		{
			// A default role, or a buffer whose uaeou flag is set, is rejected with an
			// ArgumentException whose message is the parameter name.
			if (endPointRole == default(bqzjo))
			{
				throw new ArgumentException(nameof(endPointRole));
			}
			if (clientHelloRawData.uaeou)
			{
				throw new ArgumentException(nameof(clientHelloRawData));
			}
			if (replayReceivedData.uaeou)
			{
				throw new ArgumentException(nameof(replayReceivedData));
			}

			this.EndPointRole = endPointRole;

			this.RequestedTlsVersion = requestedTlsVersion;

			this.ReplayReceivedData = replayReceivedData;

			this.ClientHelloRawData = clientHelloRawData;
		}

		/// <summary>
		/// Only the base state is restored here, so the properties keep their default values.
		/// </summary>
		protected TlsDowngradeRequiredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public lcnuw<byte> ClientHelloRawData
		{
			get;
			private set;
		}

		public override gjmja Type
		{
			get
			{
				return gjmja.wtgjk;
			}
		}

		/// <summary>
		/// The TLS endpoint role.
		/// </summary>
		public bqzjo EndPointRole
		{
			get;
			private set;
		}

		public gbews RequestedTlsVersion
		{
			get;
			private set;
		}

		public lcnuw<byte> ReplayReceivedData
		{
			get;
			private set;
		}

		/// <summary>
		/// The constructor leaves this null.
		/// </summary>
		public System.Threading.Tasks.Task ReplayTask
		{
			get;
			internal set;
		}
	}
}

#pragma warning restore 1591
