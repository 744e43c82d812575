using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The exception that is thrown when a specified file name contains invalid characters.
	/// </summary>
	public class InvalidPathException
		: FileSystemException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidPathException"/>.
		/// </summary>
		public InvalidPathException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidPathException" /> with the specified value.
		/// </summary>
		/// <param name="path">Invalid file or path.</param>
		public InvalidPathException(string path)
			: base(path)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidPathException" /> with the specified value and inner exception.
		/// </summary>
		/// <param name="path">Invalid file or path.</param>
		/// <param name="innerException">A reference to the exception that indirectly caused this exception.</param>
		public InvalidPathException(string path, Exception innerException)
			: base(path, innerException)
		{
		}
	}
}
