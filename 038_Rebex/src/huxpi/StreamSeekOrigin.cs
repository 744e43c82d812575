/*
 * Seek origins Begin, Current and End, numbered 0 to 2 like System.IO.SeekOrigin.
 */
namespace huxpi;
internal enum StreamSeekOrigin
{
Begin = 0,
Current = 1,
End = 2
}
