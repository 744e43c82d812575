namespace Rebex.Net
{
	/// <summary>
	/// Specifies the way of establishing a secure connection (the IMAP client's Connect overload that the
	/// method caches name; written in the form of its POP3 sibling Pop3Security).
	/// </summary>
	public enum ImapSecurity
	{
		/// <summary>
		/// Establish an ordinary (non-secure) connection.
		/// </summary>
		Unsecure = 0,

		/// <summary>
		/// Establish an implicit TLS/SSL secure connection (TLS from the first byte, port 993).
		/// </summary>
		Implicit = 1,

		/// <summary>
		/// Establish an ordinary connection and secure it with STARTTLS.
		/// </summary>
		Explicit = 2,
	}
}
