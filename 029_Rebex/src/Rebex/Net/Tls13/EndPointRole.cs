namespace Rebex.Net.Tls13
{
	/// <summary>
	/// The side of the connection that an endpoint, a secret or a state belongs to. None (the
	/// default) means that no side is set yet.
	/// </summary>
	internal enum EndPointRole
	{
		None = 0,
		Client = 1,
		Server = 2,
	}
}
