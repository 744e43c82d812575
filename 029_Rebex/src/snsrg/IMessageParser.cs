/*
 * Parses xxrnk messages from bytes or zmsyz packets, with or without a jjabn context. The generic
 * overloads constrain the result type, and ReadMessage returns an xxrnk rather than an xhrln.
 */
namespace snsrg
{
    internal interface IMessageParser
    {
        xhrln<TMessage> Parse<TMessage>(ookce<byte> data) where TMessage : xxrnk;

        xhrln<xxrnk> Parse(ookce<byte> data);

        xhrln<xxrnk> Parse(ookce<byte> data, jjabn context);

        xhrln<xxrnk> Parse(zmsyz packet, jjabn context);

        xhrln<TMessage> Parse<TMessage>(zmsyz packet, jjabn context) where TMessage : xxrnk;

        xhrln<xxrnk> ParseRecord(ookce<byte> data);

        xhrln<xxrnk> ParseRecord(zmsyz packet);

        xxrnk ReadMessage(zmsyz packet, jjabn context);

    }
}
