using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace hnvrq {
	/// <summary>
	/// Serializable together with the protected constructor below, so instances can be serialized
	/// and rebuilt; without that constructor, deserializing this type would fail.
	/// </summary>
	[Serializable]
	internal class InternalFileSystemException : FileSystemException {
		/// <summary>Creates an instance of the exception.</summary>
		public InternalFileSystemException() {
		}

		/// <summary>Creates an instance of the exception with the specified message.</summary>
		public InternalFileSystemException(string message) : base(message) {
		}

		/// <summary>Creates an instance of the exception with the specified message and a reference to the inner exception.</summary>
		public InternalFileSystemException(string message, Exception innerException)
			: base(message, innerException) {
		}

		/// <summary>Creates an instance of the exception with serialized data.</summary>
		protected InternalFileSystemException(SerializationInfo info, StreamingContext context)
			: base(info, context) {
		}
	}
}
