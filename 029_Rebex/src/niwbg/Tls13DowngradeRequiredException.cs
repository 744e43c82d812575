using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Rebex.Net.Tls13;

namespace niwbg
{
	/// <summary>
	/// TLS 1.3 exception used for switching from TLS 1.2 to TLS 1.3. This exception means that the TLS 1.3 stream was unable to negotiate a TLS 1.3 connection with server which may in fact support only TLS 1.2.
	/// </summary>
	[Serializable]
	internal class Tls13DowngradeRequiredException : Tls13Exception
	{
		/// <summary>
		/// Error message of this exception - <i>"TLS 1.3 - downgrade required"</i>.
		/// </summary>
		public const string ErrorMessage = "TLS 1.3 - downgrade required.";

		private gaksa<byte> clientHello;

		private efecw endPoint;

		private xobxu requestedVersion;

		private gaksa<byte> replayData;

		/// <summary>
		/// The constructor never sets this field, so it stays null until code in this assembly
		/// assigns it through the internal setter.
		/// </summary>
		private Task transferTask;

		/// <summary>
		/// Initializes new instance of <see cref="Tls13DowngradeRequiredException" />.
		/// </summary>
		/// <param name="endPointRole">Role of end-point which threw this exception.</param>
		/// <param name="requestedTlsVersion">TLS protocol version that was requested (TLS 1.1, TLS 1.2).</param>
		/// <param name="clientHelloRawData">Client hello message in raw format. This data can be reused for negotiating TLS connection with TLS 1.2 (or lower).</param>
		/// <param name="replayReceivedData">Data received from remote side. This data can be reused for negotiating TLS connection with TLS 1.2 (or lower).</param>
		public Tls13DowngradeRequiredException(efecw endPointRole, xobxu requestedTlsVersion, gaksa<byte> clientHelloRawData, gaksa<byte> replayReceivedData) : base("TLS 1.3 - downgrade required.")
		{
			// A role whose underlying value is zero is refused, so the caller must always pass an
			// explicit role.
			if ((int)endPointRole == 0)
			{
				throw new ArgumentException("endPointRole");
			}
			// Both buffers are checked before any field is assigned, so a rejected call leaves no
			// partly built instance behind.
			if (clientHelloRawData.ofrhu)
			{
				throw new ArgumentException("clientHelloRawData");
			}
			// The received data is checked the same way as the client hello, since a retry replays
			// both.
			if (replayReceivedData.ofrhu)
			{
				throw new ArgumentException("replayReceivedData");
			}
			this.EndPointRole = endPointRole;
			// Unlike the other arguments, the requested version is stored without any check.
			this.RequestedTlsVersion = requestedTlsVersion;
			this.ReplayReceivedData = replayReceivedData;
			this.ClientHelloRawData = clientHelloRawData;
		}

		/// <summary>
		/// Used for serialization.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Gets client hello in raw form.
		/// </summary>
		/// <value>Data of client hello in raw format.</value>
		public gaksa<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHello;
			}
			private set
			{
				this.clientHello = value;
			}
		}

		/// <summary>
		/// Gets type of this exception.
		/// </summary>
		/// <value>Type of this exception (downgrade required).</value>
		public override njvta Type
		{
			get
			{
				// This value is the same for every instance of this class.
				return njvta.objrt;
			}
		}

		/// <summary>
		/// Gets end-point role - Client or server.
		/// </summary>
		/// <value>End-point role.</value>
		public efecw EndPointRole
		{
			get
			{
				return this.endPoint;
			}
			private set
			{
				this.endPoint = value;
			}
		}

		/// <summary>
		/// Gets TLS version which was requested for connection.
		/// </summary>
		/// <value>Requested TLS version.</value>
		public xobxu RequestedTlsVersion
		{
			get
			{
				return this.requestedVersion;
			}
			private set
			{
				this.requestedVersion = value;
			}
		}

		/// <summary>
		/// Gets all data used for negotiation. This data can be used for negotiating TLS connection with TLS 1.2 (or lower).
		/// </summary>
		/// <value>Data received from remote side.</value>
		public gaksa<byte> ReplayReceivedData
		{
			get
			{
				return this.replayData;
			}
			private set
			{
				this.replayData = value;
			}
		}

		/// <summary>
		/// Gets task which can be used for transfering of ownership of TLS 1.2 handshake on this TLS 1.3 exception.
		/// </summary>
		/// <value>Task for tranfering of ownership of TLS 1.2 handshake.</value>
		public Task HandshakeTransferTask
		{
			get
			{
				return this.transferTask;
			}
			// Only code inside this assembly can attach the task, which lets the catching side
			// take over the older-version handshake.
			internal set
			{
				this.transferTask = value;
			}
		}
	}
}
