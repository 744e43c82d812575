/*
 * Disposable kjtxz that reads one block into a buffer at an offset and returns an int.
 */
namespace huxpi;
internal interface IBlockReader : kjtxz, System.IDisposable
{
int ReadBlock(byte[] buffer, int offset);
}
