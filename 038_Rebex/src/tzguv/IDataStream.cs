/*
 * Synchronous stream with a read-only Position, read, write, flush and Transfer to an nlpzu
 * target.
 */
namespace tzguv;

internal interface IDataStream : IStreamControl
{
    long Position { get; }

    int Read(byte[] buffer, int offset, int count);
    void Write(byte[] buffer, int offset, int count);
    long Transfer(nlpzu target, long length);
    void Flush();
}
