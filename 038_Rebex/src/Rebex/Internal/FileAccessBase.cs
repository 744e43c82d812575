/*
 * Keeps the access mode a file was opened with and turns a missing Read or Write flag into a
 * FilesystemException, through the instance methods or the static checks on any given mode.
 */
using Rebex.IO;

namespace Rebex.Internal
{
	internal abstract class FileAccessBase
	{
		private FileAccessMode access;

		protected FileAccessBase(FileAccessMode access)
		{
			this.access = access;
		}

		public void EnsureReadable()
		{
			FileAccessBase.CheckReadable(this.access);
		}

		public void EnsureWritable()
		{
			FileAccessBase.CheckWritable(this.access);
		}

		public static void CheckReadable(FileAccessMode access)
		{
			// Only the Read bit is tested, so a mode holding both Read and Write passes.
			if ((access & FileAccessMode.Read) == 0)
			{
				throw new FilesystemException(FilesystemExceptionStatus.ReadFault, "File not open for reading.");
			}
		}

		public static void CheckWritable(FileAccessMode access)
		{
			if ((access & FileAccessMode.Write) == 0)
			{
				throw new FilesystemException(FilesystemExceptionStatus.WriteFault, "File not open for writing.");
			}
		}
	}
}
