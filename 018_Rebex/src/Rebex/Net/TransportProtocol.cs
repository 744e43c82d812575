namespace Rebex.Net
{
	/// <summary>
	/// Transport protocol.
	/// </summary>
	public enum TransportProtocol
	{
		/// <summary>
		/// UDP protocol.
		/// </summary>
		Udp = 0,

		/// <summary>
		/// TCP protocol.
		/// </summary>
		Tcp = 1,
	}
}
