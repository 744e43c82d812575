#nullable disable
namespace Rebex.Diagnostics
{
	/// <summary>
	/// [For internal use only. Do not use this type directly.]
	/// Provides constants for the common log categories used by Rebex components.
	/// </summary>
	internal class CommonLogCategories
	{
		/// <summary>[For internal use only. Do not use this type directly.] Use this category for general information.</summary>
		public const string Info = "Info";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for text sent to the peer.</summary>
		public const string Command = "Command";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for text received from the peer.</summary>
		public const string Response = "Response";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for messages produced by the SOCKS server.</summary>
		public const string SocksServer = "SocksServer";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category to log entire batches.</summary>
		public const string Batch = "Batch";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for messages produced by the proxy.</summary>
		public const string Proxy = "Proxy";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for messages concerning DEFLATE compression.</summary>
		public const string Deflate = "DEFLATE";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for messages describing certificates.</summary>
		public const string Cert = "CERT";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning HTTP traffic.</summary>
		public const string Http = "HTTP";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning X.509 Certificate Revocation Lists (CRLs).</summary>
		public const string Crl = "CRL";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning Online Certificate Status Protocol (OCSP) responses.</summary>
		public const string Ocsp = "OCSP";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning Exchange Web Services (EWS).</summary>
		public const string Ews = "EWS";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning TLS connections.</summary>
		public const string Tls = "TLS";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning the secure shell (SSH) protocol.</summary>
		public const string Ssh = "SSH";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning ZIP.</summary>
		public const string Zip = "ZIP";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning the WebSocket protocol</summary>
		public const string WebSocket = "WebSocket";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning file transfers.</summary>
		public const string FileTransfer = "FileTransfer";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for detailed messages concerning scripting component.</summary>
		public const string Scripting = "Scripting";

		/// <summary>[For internal use only. Do not use this type directly.] Use this category for messages produced by the Graph access.</summary>
		public const string Graph = "Graph";
	}
}
