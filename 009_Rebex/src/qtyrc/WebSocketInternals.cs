using System;

namespace qtyrc
{
	/// <summary>
	/// Each member is a distinct single bit, so options combine freely; zero means none set.
	/// </summary>
	[Flags]
	internal enum KeepAliveOptions : uint
	{
		/// <summary>
		/// No recurring background keep-alive pings will get sent.
		/// </summary>
		NoKeepAlivePings = 64,

		/// <summary>
		/// A ping that is not answered in time is reported as timed out.
		/// </summary>
		PingTimeout = 32,

		/// <summary>
		/// No unsolicited pong messages will get sent to the remote endpoint.
		/// </summary>
		NoUnsolicitedPongs = 16,
	}

    /// <summary>
    /// Codes match the WebSocket frame opcodes; 3 to 7 and 11 to 15 stay unassigned.
    /// </summary>
    internal enum WebSocketOpcode : uint
    {
        Continuation = 0,
		Text = 1,
		Binary = 2,
		Close = 8,
		Ping = 9,
		Pong = 10,
    }
}
