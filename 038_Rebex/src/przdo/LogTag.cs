namespace przdo
{
	/// <summary>Contains the tags used to identify the kind of logged messages.</summary>
	internal class LogTag
	{
		/// <summary>Gets the "Info" tag used to identify generic messages sent on protocol level.</summary>
		public const string Info = "Info";
		/// <summary>Gets the "Command" tag used to identify commands.</summary>
		public const string Command = "Command";
		/// <summary>Gets the "Response" tag used to identify responses.</summary>
		public const string Response = "Response";
		/// <summary>Gets the "SocksServer" tag used to identify messages relevant to SOCKS server status.</summary>
		public const string SocksServer = "SocksServer";
		/// <summary>Gets the "Batch" tag used to identify messages relevant to batch processing.</summary>
		public const string Batch = "Batch";
		/// <summary>Gets the "Proxy" tag used to identify messages relevant to proxy servers and proxy clients.</summary>
		public const string Proxy = "Proxy";
		/// <summary>Gets the "DEFLATE" tag used to identify objects/messages that generate or read DEFLATE streams.</summary>
		public const string Deflate = "DEFLATE";
		/// <summary>Gets the CERT tag used to identify messages with data relevant to certificates, keys, and actions.</summary>
		public const string Certificate = "CERT";
		/// <summary>Gets the "HTTP" tag used to identify generic messages sent or received through HTTP.</summary>
		public const string Http = "HTTP";
		/// <summary>Gets the "CRL" tag used to identify messages with data relevant to CRL (certificate revocation list).</summary>
		public const string Crl = "CRL";
		/// <summary>Gets the "OCSP" tag used to identify messages with data relevant to OCSP (online certificate status protocol).</summary>
		public const string Ocsp = "OCSP";
		/// <summary>Gets the "EWS" tag used to identify requests sent or received through EWS (Exchange Web Services).</summary>
		public const string Ews = "EWS";
		/// <summary>Gets the "TLS" tag used to identify objects/messages that generate or read TLS data.</summary>
		public const string Tls = "TLS";
		/// <summary>Gets the "SSH" tag used to identify objects/messages that generate or read SSH data.</summary>
		public const string Ssh = "SSH";
		/// <summary>Gets the "ZIP" tag used to identify objects/messages that generate or read ZIP archives.</summary>
		public const string Zip = "ZIP";
		/// <summary>Gets the "WebSocket" tag used to identify messages with data relevant to WebSocket packets.</summary>
		public const string WebSocket = "WebSocket";
		/// <summary>Gets the "FileTransfer" tag used to identify file transfer messages.</summary>
		public const string FileTransfer = "FileTransfer";
		/// <summary>Gets the "Scripting" tag used to identify messages with data relevant to the scripting engine.</summary>
		public const string Scripting = "Scripting";
		/// <summary>Gets the "Graph" tag used to identify messages sent or received through Graph API.</summary>
		public const string Graph = "Graph";
	}
}
