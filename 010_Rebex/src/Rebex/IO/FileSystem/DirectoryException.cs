using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The exception that is thrown for a directory-related error.
	/// </summary>
	public class DirectoryException
		: FileSystemException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DirectoryException"/>.
		/// </summary>
		public DirectoryException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DirectoryException" /> with the specified value.
		/// </summary>
		/// <param name="path">Invalid file or path.</param>
		public DirectoryException(string path)
			: base(path)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DirectoryException" /> with the specified value and inner exception.
		/// </summary>
		/// <param name="path">Invalid file or path.</param>
		/// <param name="innerException">A reference to the exception that indirectly caused this exception.</param>
		public DirectoryException(string path, Exception innerException)
			: base(path, innerException)
		{
		}
	}
}
