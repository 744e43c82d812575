/// <summary>
/// WebSocket frame opcodes: data kinds count up from 0, and control kinds count up from 8 (Ping 9,
/// Pong 10).
/// </summary>
internal enum WebSocketOpcode : uint
{
	Continuation,
	Text,
	Binary,
	Close = 8u,
	Ping,
	Pong
}
