// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeThisQualifier
// ReSharper disable CanExtractXamlLocalizableStringCSharp
#pragma warning disable 169

namespace Rebex
{
	using System;

	#region Enumerations

	/// <summary>
	/// Specifies the flags of a WebSocket frame (see RFC 6455).
	/// </summary>
	[Flags]
    internal enum WebSocketFrameFlags : uint
    {
        /// <summary>
        /// Indicates that specified frame done by us.
        /// </summary>
        Masked = 0x40,

        /// <summary>
        /// Indicates that the specified frame is a continues frame.
        /// </summary>
        Continues = 0x20,

        /// <summary>
        /// Indicates that the specified frame is the last frame of a fragmented message.
        /// </summary>
        EndOfMessage = 0x10
    }

	/// <summary>
	/// Opcode that defines the meaning of a WebSocket frame (see RFC 6455).
	/// </summary>
	/// <remarks>
	/// Other values are reserved for future uses.
	/// </remarks>
	internal enum WebSocketFrameOpCode : uint
	{
		/// <summary>
		/// Indicates a continuation frame that is part of a message.
		/// </summary>
		Continuation = 0x00,

		/// <summary>
		/// Indicates the start of a fragmented frame and that the subsequent data is UTF-8 encoded.
		/// </summary>
		TextMessage = 0x01,

		/// <summary>
		/// Indicates the start of a fragmented frame and that the subsequent data is application-specific.
		/// </summary>
		BinaryMessage = 0x02,

		/// <summary>
		/// Indicates a close frame. If a close frame is received, the connection is to be closed.
		/// </summary>
		Close = 0x08,

		/// <summary>
		/// Indicates a ping frame. The application should respond with a Pong frame.
		/// </summary>
		Ping = 0x09,

		/// <summary>
		/// Indicates a pong frame. This frame is sent to respond to a Ping request.
		/// </summary>
		Pong = 0x0A,
	}

	#endregion

}
