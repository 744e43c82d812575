/*
 * Byte container readable by position, copied out to an array or written into a Stream, with a
 * long Length.
 */
namespace huxpi;
internal interface IByteStore
{
byte[] ToArray();
void WriteTo(System.IO.Stream output);
byte GetByte(long position);
long Length { get; }
}
