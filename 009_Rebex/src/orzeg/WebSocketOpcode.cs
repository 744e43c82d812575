namespace orzeg
{
	/// <summary>
	/// Values 3 to 7 and 11 to 15 have no member.
	/// </summary>
	internal enum WebSocketOpcode : uint
	{
		Continuation = 0, // continuation frame
		Text = 1, // text frame
		Data = 2,
		Close = 8, // close frame
		Ping = 9, // ping frame
		Pong = 10, // pong frame
	}
}
