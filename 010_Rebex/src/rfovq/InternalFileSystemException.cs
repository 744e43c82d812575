/*
 * Subclasses FileSystemException without adding any state; each constructor passes its arguments
 * unchanged to the base, and the protected SerializationInfo constructor together with
 * Serializable lets the runtime rebuild instances during deserialization.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace rfovq
{
	[Serializable]
	internal class InternalFileSystemException : FileSystemException
	{
		public InternalFileSystemException()
		{
		}

		public InternalFileSystemException(string message)
			: base(message)
		{
		}

		public InternalFileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected InternalFileSystemException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
