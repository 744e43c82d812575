using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Tls13;

namespace xoosa
{
	/// <summary>
	/// Raised when a TLS 1.3 handshake requires a downgrade to an older protocol version.
	/// </summary>
	internal class TlsDowngradeException : Tls13Exception
	{
		#region Constructors

		public const string DefaultMessage = "TLS 1.3 - downgrade required.";
		private kvikv<byte> clientHelloRawData;
		private foxji endPointRole;
		private nxnuu requestedTlsVersion;
		private kvikv<byte> replayReceivedData;
		/// <summary>
		/// Only this field can change after construction.
		/// </summary>
		private Task replayTask;
		/// <summary>
		/// Constructor
		/// </summary>
		public TlsDowngradeException(foxji endPointRole, nxnuu requestedTlsVersion, kvikv<byte> clientHelloRawData, kvikv<byte> replayReceivedData) : base(DefaultMessage)
		{
			// The default role value is refused, so a caller must name the endpoint's side
			// explicitly.
			if (endPointRole == default(foxji))
			{
				throw new ArgumentException("endPointRole");
			}

			// Both buffers are checked the same way. An argument whose bbhlf is true is refused
			// before any field is assigned.
			if (clientHelloRawData.bbhlf)
			{
				throw new ArgumentException("clientHelloRawData");
			}

			if (replayReceivedData.bbhlf)
			{
				throw new ArgumentException("replayReceivedData");
			}

			this.EndPointRole = endPointRole;
			// The requested version is stored unchecked, so its default value is accepted.
			this.RequestedTlsVersion = requestedTlsVersion;
			this.ReplayReceivedData = replayReceivedData;
			this.ClientHelloRawData = clientHelloRawData;
		}

		#endregion

		#region Serialization methods

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected TlsDowngradeException(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

		#endregion


		/// <summary>
		/// The raw client hello message.
		/// </summary>
		public kvikv<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHelloRawData;
			}
			private set
			{
				this.clientHelloRawData = value;
			}
		}
		/// <summary>
		/// Error type.
		/// </summary>
		public override zhvsh Type
		{
			get { return zhvsh.wxyts; }
		}
		/// <summary>
		/// The role the current endpoint takes in the connection.
		/// </summary>
		public foxji EndPointRole
		{
			get
			{
				return this.endPointRole;
			}
			private set
			{
				this.endPointRole = value;
			}
		}
		/// <summary>
		/// The requested TLS version.
		/// </summary>
		public nxnuu RequestedTlsVersion
		{
			get
			{
				return this.requestedTlsVersion;
			}
			private set
			{
				this.requestedTlsVersion = value;
			}
		}
		/// <summary>
		/// The received data to be replayed.
		/// </summary>
		public kvikv<byte> ReplayReceivedData
		{
			get
			{
				return this.replayReceivedData;
			}
			private set
			{
				this.replayReceivedData = value;
			}
		}
		/// <summary>
		/// The asynchronous replay operation.
		/// </summary>
		public Task ReplayTask
		{
			get
			{
				return this.replayTask;
			}
			// Unlike the other properties, this one is not set by the constructor. It stays null
			// until code in this assembly assigns it.
			internal set
			{
				this.replayTask = value;
			}
		}
	}
}
