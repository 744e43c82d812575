/*
 * Defines an internal FileSystemException subtype whose four constructors each pass their
 * arguments straight to the base.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;
namespace bxolu {
	[Serializable]
	internal class InternalFileSystemException : FileSystemException {
			public InternalFileSystemException() {
		}
			public InternalFileSystemException(string message) : base(message) {
		}
			public InternalFileSystemException(string message, Exception innerException) : base(message, innerException) {
		}
			/// <summary>
			/// Deserialization constructor that the [Serializable] mechanism uses to rebuild an
			/// instance from SerializationInfo.
			/// </summary>
			protected InternalFileSystemException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}
	}
}
