// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// General states of an object.
	/// </summary>
	internal enum ObjectState
	{
		/// <summary>
		/// The object is closed or an error has occurred.
		/// </summary>
		Closed = 0,

		/// <summary>
		/// The client is connecting to the server / the client connection is being initiated and negotiated.
		/// </summary>
		Connecting = 1,

		/// <summary>
		/// Listening for incoming client connections / waiting for the initiating command.
		/// </summary>
		Listening = 2,

		/// <summary>
		/// Closing the client connection.
		/// </summary>
		Closing = 3,

		/// <summary>
		/// Successfully connected / session is active.
		/// </summary>
		Connected = 4,
	}
}
