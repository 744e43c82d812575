/*
 * A single Process method that takes a pndmn.cadom message. The handshake message, processor and
 * key-update interfaces extend it.
 */
namespace pndmn {
    internal interface IMessageSink {
        ghamn Process(cadom message);
    }
}
