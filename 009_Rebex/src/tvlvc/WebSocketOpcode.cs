/*
 * RFC 6455 frame opcodes; implicit numbering gives Continuation 0, Text 1, Ping 9, Pong 10.
 */
namespace tvlvc
{
	internal enum WebSocketOpcode : uint
	{
		Continuation,
		Text,
		Binary = 2U,
		Close = 8U,
		Ping,
		Pong
	}
}
