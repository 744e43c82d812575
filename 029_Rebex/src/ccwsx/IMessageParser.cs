/*
 * Parses wwddu messages from byte spans or djlja streams, optionally given an expected sfzoa type
 * code; the generic overloads return the requested subtype.
 */
namespace ccwsx
{
	internal interface IMessageParser
	{
		jxvel<TMessage> ParseBody<TMessage>(pspdw<byte> body) where TMessage : wwddu;
		jxvel<wwddu> Parse(pspdw<byte> stream);
		jxvel<wwddu> ParseBody(pspdw<byte> body, sfzoa typeCode);
		jxvel<wwddu> Read(djlja stream, sfzoa expected);
		jxvel<TMessage> Read<TMessage>(djlja stream, sfzoa expected) where TMessage : wwddu;
		jxvel<wwddu> ParseUnknown(pspdw<byte> body);
		jxvel<wwddu> Read(djlja stream);
		wwddu ReadMessage(djlja stream, sfzoa expectedOrNull);
	}
}
