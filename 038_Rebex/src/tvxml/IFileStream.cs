/*
 * Seekable file stream with length, read, write and flush; Seek takes the origin before the
 * offset, the reverse of System.IO.Stream.
 */
namespace tvxml
{
    internal interface IFileStream : bpoub
    {
        long Length { get; }
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long Seek(SeekPosition origin, long offset);
        void Flush();
    }
}
