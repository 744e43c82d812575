/*
 * Serializable exception derived from FileSystemException, with the standard constructors, each
 * passing its arguments unchanged to the base.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace kbjce
{
	[Serializable]
	internal class DriverFileSystemException : FileSystemException
	{
		public DriverFileSystemException()
		{
		}

		public DriverFileSystemException(string message) : base(message)
		{
		}

		public DriverFileSystemException(string message, Exception? innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Lets serialization rebuild the exception from stored state.
		/// </summary>
		protected DriverFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
