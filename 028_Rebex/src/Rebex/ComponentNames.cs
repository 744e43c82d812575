/*
 * Groups seven component names as compile-time string constants, so callers can share one spelling
 * of each.
 */
namespace Rebex
{
	/// <summary type="class">
	/// Component names.
	/// </summary>
	internal class ComponentNames
	{
		public const string Info = "Info";
		public const string Command = "Command";
		public const string Response = "Response";
		public const string Batch = "Batch";
		public const string Proxy = "Proxy";
		/// <summary>
		/// These values are upper-case, unlike the casing of their member names.
		/// </summary>
		public const string Tls = "TLS";
		public const string Ssh = "SSH";
	}
}
