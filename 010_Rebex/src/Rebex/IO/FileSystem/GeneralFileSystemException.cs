using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The exception that is thrown for a general file system error.
	/// </summary>
	public class GeneralFileSystemException
		: FileSystemException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralFileSystemException"/>.
		/// </summary>
		public GeneralFileSystemException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralFileSystemException" /> with the specified value.
		/// </summary>
		/// <param name="path">Invalid file or path.</param>
		public GeneralFileSystemException(string path)
			: base(path)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralFileSystemException" /> with the specified value and inner exception.
		/// </summary>
		/// <param name="path">Invalid file or path.</param>
		/// <param name="innerException">A reference to the exception that indirectly caused this exception.</param>
		public GeneralFileSystemException(string path, Exception innerException)
			: base(path, innerException)
		{
		}
	}
}
