using System;
using System.Threading.Tasks;

namespace vepfh
{
	/// <summary>
	/// Signals that the connection has to fall back to an earlier TLS version.
	/// </summary>
	/// <seealso cref="Rebex.Net.Tls13.Tls13Exception" />
	internal class Tls13DowngradeException : Rebex.Net.Tls13.Tls13Exception
	{
		public const string DowngradeMessage = "TLS 1.3 - downgrade required.";
		private rqrgb<byte> clientHelloRawData;
		private njapv endPointRole;
		private qvizf requestedTlsVersion;
		private rqrgb<byte> replayReceivedData;
		private Task replayTask = null;

		/// <param name="endPointRole">The local TLS end-point role.</param>
		/// <param name="requestedTlsVersion">Requested TLS version to fallback.</param>
		/// <param name="clientHelloRawData">The replay ClientHello message.</param>
		/// <param name="replayReceivedData">The replay application data.</param>
		/// <exception cref="ArgumentException">
		/// <para>- <paramref name="endPointRole"/> is not set.</para>
		/// <para>- <paramref name="clientHelloRawData"/> is empty.</para>
		/// <para>- <paramref name="replayReceivedData"/> is empty.</para>
		/// </exception>
		public Tls13DowngradeException(njapv endPointRole, qvizf requestedTlsVersion, rqrgb<byte> clientHelloRawData, rqrgb<byte> replayReceivedData)
			: base(Tls13DowngradeException.DowngradeMessage)
		{
			// A role equal to the enum's default value counts as unset and is rejected before
			// either buffer is checked, so a missing role is reported first.
			if (endPointRole == default(njapv))
				throw new ArgumentException(nameof(endPointRole));

			if (clientHelloRawData.qmodl)
				throw new ArgumentException(nameof(clientHelloRawData));

			if (replayReceivedData.qmodl)
				throw new ArgumentException(nameof(replayReceivedData));

			// The requested version is not validated, so any value, including its default, is
			// accepted.
			this.EndPointRole = endPointRole;
			this.RequestedTlsVersion = requestedTlsVersion;
			this.ReplayReceivedData = replayReceivedData;
			this.ClientHelloRawData = clientHelloRawData;
		}

		/// <summary>
		/// Only the base exception state is restored here; after deserialization the role, version,
		/// buffers and task keep their default values.
		/// </summary>
		protected Tls13DowngradeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#region public properties

		/// <summary>
		/// Gets the client hello raw data.
		/// </summary>
		public rqrgb<byte> ClientHelloRawData { get => this.clientHelloRawData; private set => this.clientHelloRawData = value; }

		public override taocq Type => taocq.cjytv;

		/// <summary>
		/// Gets the end point role.
		/// </summary>
		public njapv EndPointRole { get => this.endPointRole; private set => this.endPointRole = value; }

		/// <summary>
		/// Gets the requested TLS version.
		/// </summary>
		public qvizf RequestedTlsVersion { get => this.requestedTlsVersion; private set => this.requestedTlsVersion = value; }

		public rqrgb<byte> ReplayReceivedData { get => this.replayReceivedData; private set => this.replayReceivedData = value; }
		/// <summary>
		/// Starts as null and only code in this assembly can assign it, so readers must allow for a
		/// null task.
		/// </summary>
		public Task ReplayTask { get => this.replayTask; internal set => this.replayTask = value; }

		#endregion // public properties
	}
}
