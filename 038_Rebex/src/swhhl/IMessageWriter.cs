/*
 * Message writer with begin, write and complete steps; CreateNested returns another IMessageWriter
 * and takes the same kind, flag and length.
 */
namespace swhhl {
    internal interface IMessageWriter {
        void BeginMessage(MessageKind kind, bool flag, int length);
        IMessageWriter CreateNested(MessageKind kind, bool flag, int length);
        void Write(byte[] buffer, int offset, int count);
        void Complete();
        void Attach(notaa target);

    }
}
