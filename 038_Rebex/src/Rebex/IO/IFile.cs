/*
 * Open file handle that supports reading, writing, seeking and flushing.
 */
namespace Rebex.IO
{
	internal interface IFile : IItem
	{
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);
		long Seek(FileSeekOrigin origin, long offset);
		void Flush();
	}
}
