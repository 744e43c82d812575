using gejbz.kwsjo;
using pkmch.rylrw;
using System;
using System.Security.Principal;

namespace gejbz
{
	/// <summary>
	/// Derives from the Rebex FileSystemException, so handlers that catch the base type also catch
	/// this one. Because it is internal, code outside this assembly can only refer to it as the
	/// base type.
	/// </summary>
	internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		#region Initialization

		/// <summary>
		/// Initializes a new instance of <see cref="InternalFileSystemException"/> class.
		/// </summary>
		public InternalFileSystemException()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="InternalFileSystemException"/> class with a specified message.
		/// </summary>
		/// <param name="message">The message.</param>
		public InternalFileSystemException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="InternalFileSystemException"/> class with a specified message and inner exception.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public InternalFileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		#endregion
	}
}
