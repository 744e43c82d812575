using System;
using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of trusted proxies.
	/// </summary>
	public class ProxyProtocolConfig {
		public bool Enabled { get; set; }

		/// <summary>
		/// Empty by default, so with Enabled set no proxy is listed until addresses are given.
		/// </summary>
		public IPEndPoint[] TrustedProxies { get; set; } = Array.Empty<IPEndPoint>();
	}
}
