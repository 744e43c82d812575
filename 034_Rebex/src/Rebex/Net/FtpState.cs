namespace Rebex.Net
{
	/// <summary>
	/// The state of <see cref="Ftp"/> client.
	/// </summary>
	public enum FtpState
	{
    /// <summary>
    /// Initial value. The client is not connected.
    /// </summary>
		Disconnected = 0,

    /// <summary>
    /// The client is connecting.
    /// </summary>
		Connecting = 1,

    /// <summary>
    /// The client is connected, ready to transfer data.
    /// </summary>
		Ready = 2,

    /// <summary>
    /// The client is transferring data to the server.
    /// </summary>
		Sending = 3,

    /// <summary>
    /// The client is receiving data from the server.
    /// </summary>
		Reading = 4,

    /// <summary>
    /// The operation is being processed on server side.
    /// </summary>
    Processing = 5,

    /// <summary>
    /// The client has been terminated and cannot be reused anymore.
    /// </summary>
    Disposed = 6,
	}
}
