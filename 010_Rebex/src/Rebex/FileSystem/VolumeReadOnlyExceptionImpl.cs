using FileSystemExceptionImpl = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Exception thrown when the volume is read-only.
	/// </summary>
	public class VolumeReadOnlyExceptionImpl : FileSystemExceptionImpl
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public VolumeReadOnlyExceptionImpl()
		{
		}
		
		/// <summary>
		/// Constructor with message.
		/// </summary>
		/// <param name="message">
		///   Error message that explains the reason for the exception.
		/// </param>
		public VolumeReadOnlyExceptionImpl(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor with message and inner exception.
		/// </summary>
		/// <param name="message">
		///   Error message that explains the reason for the exception.
		/// </param>
		/// <param name="inner">
		///   Exception that is the cause of the current exception.
		/// </param>
		public VolumeReadOnlyExceptionImpl(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
