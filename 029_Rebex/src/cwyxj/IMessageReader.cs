/*
 * Parses ifemb messages from hqvqx<byte> data or an eabtx reader, optionally with an oaycj
 * context, returning them wrapped in merel. ReadMessageBody takes no context, and CreateMessage
 * returns an unwrapped ifemb.
 */
namespace cwyxj
{
    internal interface IMessageReader
  {
    merel<TMessage> ReadMessage<TMessage>(hqvqx<byte> data) where TMessage : ifemb;

    merel<ifemb> ReadMessage(hqvqx<byte> data);

    merel<ifemb> ReadMessage(hqvqx<byte> data, oaycj context);

    merel<ifemb> ReadMessage(eabtx reader, oaycj context);

    merel<TMessage> ReadMessage<TMessage>(eabtx reader, oaycj context) where TMessage : ifemb;

    merel<ifemb> ReadMessageBody(hqvqx<byte> data);

    merel<ifemb> ReadMessageBody(eabtx reader);

    ifemb CreateMessage(eabtx reader, oaycj context);
  }
}
