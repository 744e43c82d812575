/*
 * Groups string constants whose values are short labels: message kinds such as Info, Command and
 * Response, and protocol or feature names such as TLS, SSH, HTTP and ZIP. The class has no members
 * besides these constants.
 */
namespace tzguv
{
	internal class slugt
	{
		public const string ihktt = "Info";

		public const string wnlht = "Command";

		public const string utyog = "Response";

		public const string corfy = "SocksServer";

		public const string dlcti = "Batch";

		public const string koknb = "Proxy";

		public const string fyegm = "DEFLATE";

		public const string ozjbv = "CERT";

		public const string jetxr = "HTTP";

		public const string nhhym = "CRL";

		public const string alxoe = "OCSP";

		public const string bcvhu = "EWS";

		public const string xrggx = "TLS";

		public const string thocj = "SSH";

		public const string gptzn = "ZIP";

		public const string vmmjj = "WebSocket";

		public const string rvlyj = "FileTransfer";

		public const string vzlqn = "Scripting";

		public const string awqtz = "Graph";
	}
}
