namespace ndnmx
{
	/// <summary>
	/// WebSocket: Frame opcodes.
	/// </summary>
	internal enum WebSocketOpcode : uint
	{
		Continuation = 0,
		Text = 1,
		Binary = 2,

		/// <summary>
		/// Control opcodes have bit 3 set; values 3-7 and 0xB-0xF are reserved.
		/// </summary>
		Close = 0x8,
		Ping = 0x9,
		Pong = 0xA,
	}

	/// <summary>
	/// WebSocket: Frame flags.
	/// </summary>
	[System.Flags]
	internal enum WebSocketFrameFlags : uint
	{
		/// <summary>
		/// Reserved bits 6-4 of the first header byte, below the FIN bit.
		/// </summary>
		Rsv1 = 1 << 6,
		Rsv2 = 1 << 5,
		Rsv3 = 1 << 4,
	}
}
