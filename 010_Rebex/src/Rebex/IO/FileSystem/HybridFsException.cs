using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The exception that is thrown by file system when Special Path usage fails during
	/// <see cref="HybridFsProvider"/> operation.
	/// </summary>
	[Serializable]
	internal class HybridFsException : Rebex.IO.FileSystem.FileSystemException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsException"/> class.
		/// </summary>
		public HybridFsException()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public HybridFsException(string message)
			: base(message)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public HybridFsException(string message, Exception innerException)
			: base(message, innerException)
		{ }

#pragma warning disable 1591


		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsException"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/>
		/// that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/>
		/// that contains contextual information about the source or destination.</param>
		protected HybridFsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
#pragma warning restore 1591
	}
}
