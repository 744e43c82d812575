/*
 * Exception that carries the state a caller needs to continue a connection after TLS 1.3 handling
 * stops: the endpoint role, the requested TLS version, the raw client hello bytes, the replay data
 * already received and an optional pending task. The constructor checks and stores the first four
 * values. Other code in the assembly attaches the task afterwards.
 */
using Rebex;
using Rebex.Net.Tls13;
using System;
using System.Security;
using System.Threading.Tasks;

namespace jalleza
{
	internal class Tls13DowngradeRequiredException : Tls13Exception
	{
		public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";
		private holxl<byte> clientHelloRawData;
		private aktmr endPointRole;
		private qirzk requestedTlsVersion;
		private holxl<byte> replayReceivedData;
		private Task pendingTask;

		/// <summary>
		/// Throws ArgumentException when the role is aktmr.client, or when ljzfm is set on either
		/// buffer.
		/// </summary>
		public Tls13DowngradeRequiredException(aktmr endPointRole, qirzk requestedTlsVersion, holxl<byte> clientHelloRawData, holxl<byte> replayReceivedData)
			: base("TLS 1.3 - downgrade required.")
		{
			if (endPointRole == aktmr.client)
			{
				throw new ArgumentException("endPointRole");
			}
			if (clientHelloRawData.ljzfm)
			{
				throw new ArgumentException("clientHelloRawData");
			}
			if (replayReceivedData.ljzfm)
			{
				throw new ArgumentException("replayReceivedData");
			}
			this.EndPointRole = endPointRole;
			this.RequestedTlsVersion = requestedTlsVersion;
			this.ReplayReceivedData = replayReceivedData;
			this.ClientHelloRawData = clientHelloRawData;
		}

		/// <summary>
		/// Only base state is restored here, so after deserialization every property of this class
		/// keeps its default value.
		/// </summary>
		protected Tls13DowngradeRequiredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		public holxl<byte> ClientHelloRawData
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
		/// Reports bznbn.zsxvk for every instance.
		/// </summary>
		public override bznbn Type
		{
			get
			{
				return bznbn.zsxvk;
			}
		}

		public aktmr EndPointRole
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

		public qirzk RequestedTlsVersion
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

		public holxl<byte> ReplayReceivedData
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
		/// Stays null until code in the same assembly sets it.
		/// </summary>
		public Task PendingTask
		{
			get
			{
				return this.pendingTask;
			}
			internal set
			{
				this.pendingTask = value;
			}
		}
	}
}
