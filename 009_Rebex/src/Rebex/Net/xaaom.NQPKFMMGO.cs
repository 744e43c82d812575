/*
 * Declares the public WebSocket enumerations for connection state, message kind, send flags and
 * close status codes, plus internal frame-level constants: header reserved bits, close codes kept
 * out of the public enum, and frame opcodes.
 */
using System;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace Rebex.Net
{
	public enum WebSocketState
	{
		None,

		Connecting,

		Open,

		CloseSent,

		CloseReceived,

		Closed,

		Aborted
	}

	public enum WebSocketMessageType
	{
		Text,

		Binary,

		Close
	}

	[Flags]
	public enum WebSocketMessageFlags
	{
		None = 0,

		EndOfMessage = 1,

		DisableCompression = 2
	}

	public enum WebSocketCloseStatus
	{
		NormalClosure = 1000,

		EndpointUnavailable = 1001,

		ProtocolError = 1002,

		InvalidMessageType = 1003,

		Empty = 1005,

		InvalidPayloadData = 1007,

		PolicyViolation = 1008,

		MessageTooBig = 1009,

		MandatoryExtension = 1010,

		InternalServerError = 1011
	}
}

namespace xaaom
{
	[Flags]
	internal enum FrameReservedBits : uint
	{
		/// <summary>
		/// Masks within the first frame header byte: 64, 32 and 16 are bits 0x40, 0x20 and 0x10.
		/// </summary>
		Rsv1 = 64U,

		Rsv2 = 32U,

		Rsv3 = 16U
	}

	internal static class ExtraCloseStatus
	{
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;

		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
    }

	internal enum FrameOpcode : uint
	{
		Continuation,

		Text,

		Binary,

		/// <summary>
		/// Control opcodes start at 8; Ping and Pong follow implicitly as 9 and 10.
		/// </summary>
		Close = 8U,

		Ping,

		Pong
	}
}
