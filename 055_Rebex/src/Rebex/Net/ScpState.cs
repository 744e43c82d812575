namespace Rebex.Net
{
	/// <summary>
	/// Represents the connection state of the <see cref="Scp"/> object.
	/// </summary>
	public enum ScpState : int
	{
		/// <summary>
		/// The instance has been created, or the connection has been closed.
		/// </summary>
		Disconnected,
		/// <summary>
		/// Connecting.
		/// </summary>
		Connecting,
		/// <summary>
		/// The connection is open, but no actions can be performed.
		/// </summary>
		Connected,
		/// <summary>
		/// The connection is open, and actions can be performed.
		/// </summary>
		Ready,
		/// <summary>
		/// Not used in this version.
		/// </summary>
		Disposed,
	}
}
