/*
 * An internal file system exception type whose constructors each hand their arguments to the
 * matching base constructor, adding no state of its own.
 */
using System;
using System.Runtime.Serialization;

namespace FileSystemInternal
{
	[Serializable]
	class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		#region Constructors

		public InternalFileSystemException()
		{
		}
		public InternalFileSystemException(string message) : base(message)
		{
		}
		public InternalFileSystemException(string message, Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Binary deserialization of this serializable exception calls this constructor to rebuild
		/// it from stored data.
		/// </summary>
		protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

	}
}
