// Written from its callers (Telnet's constructors and its channel; it stood nowhere): how a connection is secured.
namespace Rebex.Net
{
	/// <summary>
	/// Whether and how TLS/SSL protects a connection.
	/// </summary>
	public enum SslMode
	{
		/// <summary>No TLS/SSL: the connection stays plain.</summary>
		None = 0,

		/// <summary>TLS/SSL is negotiated at once, before any protocol data.</summary>
		Implicit = 1,

		/// <summary>The plain connection is upgraded on request of the protocol (Telnet's AUTHENTICATION option).</summary>
		Explicit = 2,
	}
}
