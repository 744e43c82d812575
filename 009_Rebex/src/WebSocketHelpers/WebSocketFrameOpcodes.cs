namespace WebSocketHelpers
{
	/// <summary>
	/// Denotes the type information of frame.
	/// </summary>
	internal enum WebSocketFrameOpcodes : uint
	{
		/// <summary>
		/// Indicates that current frame continues the fragmentation started by previous frame.
		/// </summary>
		Continuation = 0,

		/// <summary>
		/// Indicates UTF-8 encoded text message.
		/// </summary>
		Text = 0x1,

		/// <summary>
		/// Indicates binary message.
		/// </summary>
		Binary = 0x2,

		/// <summary>
		/// Indicates closing message.
		/// </summary>
		Close = 0x8,

		/// <summary>
		/// Indicates ping message.
		/// </summary>
		Ping = 0x9,

		/// <summary>
		/// Indicates pong message.
		/// </summary>
		Pong = 0xa,
	}
}
