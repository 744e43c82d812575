/*
 * Byte-sized tags that separate change-cipher-spec messages from handshake messages.
 */
namespace jikdl
{
    /// <summary>
    /// メッセージの種類
    /// </summary>
    internal enum MessageKind : byte
    {
        ChangeCipherSpec = 1,

        Handshake = 2
    }
}
