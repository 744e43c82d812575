namespace Rebex.Net
{
	/// <summary>
	/// Types of data for buffered write and receive.
	/// </summary>
	internal enum WebSocketBufferType : uint
	{
		/// <summary>
		/// Continuation fragment of a message.
		/// </summary>
		Fragment = 0,

		/// <summary>
		/// Text data typically used for text messages.
		/// </summary>
		Text = 1,

		/// <summary>
		/// Binary data used for binary messages.
		/// </summary>
		Binary = 2,

		/// <summary>
		/// Fragment with close message as named by RFC6455
		/// </summary>
		Close = 8,

		/// <summary>
		/// Fragment with ping message as named by RFC6455
		/// </summary>
		Ping = 9,

		/// <summary>
		/// Fragment with pong message as named by RFC6455
		/// </summary>
		Pong = 10

	}
}
