using System;

namespace grcdc
{
	/// <summary>
	/// Error of a VFS operation in this namespace, such as a missing or already existing node;
	/// VfsAssertionException derives from it.
	/// </summary>
	internal class fzvds : Rebex.IO.FileSystem.FileSystemException
	{
		public fzvds()
		{
		}

		public fzvds(string message)
			: base(message)
		{
		}

		public fzvds(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
