/*
 * Exception type for the hybrid file system with no members of its own; each constructor passes
 * its arguments unchanged to FileSystemException.
 */
using Rebex.IO.FileSystem;
using System;
using System.Runtime.Serialization;
namespace vhsdr
{
	[Serializable]
	internal class HybridFileSystemException : FileSystemException
	{
		public HybridFileSystemException()
		{
		}

		public HybridFileSystemException(string message)
			: base(message)
		{
		}

		public HybridFileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Lets serialization rebuild the exception, as the Serializable attribute requires.
		/// </summary>
		protected HybridFileSystemException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
