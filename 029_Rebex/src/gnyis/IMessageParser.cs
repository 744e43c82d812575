/*
 * Parses nixvj messages from byte spans or an hfumf reader, optionally with an rwmqh context or
 * typed through a generic constraint. Every method except ReadMessage wraps its result in qavvz.
 */
namespace gnyis;

interface IMessageParser
{
	qavvz<TMessage> ParseTyped<TMessage>(vesos<byte> data) where TMessage : nixvj;
	qavvz<nixvj> Parse(vesos<byte> data);
	qavvz<nixvj> ParseWith(vesos<byte> data, rwmqh context);
	qavvz<nixvj> ReadWith(hfumf reader, rwmqh context);
	qavvz<TMessage> ReadTyped<TMessage>(hfumf reader, rwmqh context) where TMessage : nixvj;
	qavvz<nixvj> TryParse(vesos<byte> data);
	qavvz<nixvj> TryRead(hfumf reader);
	nixvj ReadMessage(hfumf reader, rwmqh context);
}
