namespace ipksn
{
	/// <summary>
	/// Specifies the state of the Negotiation process during connection.
	/// </summary>
	internal enum rdvch
	{
		/// <summary>
		/// Negotiation has not yet resolved, and is in the process of negotiating.
		/// </summary>
		bheth,
		/// <summary>
		/// Negotiation has resolved with success.
		/// </summary>
		oddzj,
		/// <summary>
		/// Negotiation has met an error.
		/// </summary>
		horix
	}
}
