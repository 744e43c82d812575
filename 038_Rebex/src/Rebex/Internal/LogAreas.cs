/*
 * Holds string constants naming log areas, one per protocol or subsystem; several values differ
 * from their member names, such as Deflate holding "DEFLATE" and Certificate holding "CERT", while
 * others such as Info, Command and Response keep their names as written.
 */
namespace Rebex.Internal
{
	internal class LogAreas
	{
		public const string Info = "Info";

		public const string Command = "Command";

		public const string Response = "Response";

		public const string SocksServer = "SocksServer";

		public const string Batch = "Batch";

		public const string Proxy = "Proxy";

		public const string Deflate = "DEFLATE";

		public const string Certificate = "CERT";

		public const string Http = "HTTP";

		public const string Crl = "CRL";

		public const string Ocsp = "OCSP";

		public const string Ews = "EWS";

		public const string Tls = "TLS";

		public const string Ssh = "SSH";

		public const string Zip = "ZIP";

		public const string WebSocket = "WebSocket";

		public const string FileTransfer = "FileTransfer";

		public const string Scripting = "Scripting";

		public const string Graph = "Graph";
	}
}
