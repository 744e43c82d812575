/*
 * Defines a serializable FileSystemException subtype whose constructors forward all their
 * arguments to the base class.
 */
using Rebex.IO.FileSystem;
using System;
using System.Runtime.Serialization;

namespace psmwo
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
		/// Lets binary serialization rebuild the exception from SerializationInfo, as
		/// [Serializable] exceptions need.
		/// </summary>
		protected HybridFileSystemException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
