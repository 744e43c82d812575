using System;
using System.Runtime.Serialization;

using Rebex.IO.FileSystem;

namespace telretro {
	/// <summary>
	/// The exception that is thrown when a file system alias cannot be processed.
	/// </summary>
	[Serializable]
	internal class FileSystemAliasException : FileSystemException {
        #region Constructors

		/// <summary>
		/// Initializes a new instance of the exception class.</summary>
		public FileSystemAliasException() {
		}

		/// <summary>
		/// Initializes a new instance of the exception class with a specified message.</summary>
		/// <param name="message">Error message.</param>
		public FileSystemAliasException(string message)
			: base(message) {
		}

		/// <summary>
		/// Initializes a new instance of the exception class with a specified message and inner exception.</summary>
		/// <param name="message">Error message.</param>
		/// <param name="inner">Inner exception.</param>
		public FileSystemAliasException(string message, Exception inner)
			: base(message, inner) {
		}
		#endregion

		#region Serialization

		/// <exclude/>
		protected FileSystemAliasException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
		#endregion
	}
}
