using System;
using System.Runtime.Serialization;

namespace Rebex.Net
{
	/// <summary>
	/// This exception indicates a bug in the code.
	/// </summary>
	internal class ApplicationBugException : Exception
	{
		/// <summary>
		/// Creates a new instance of the <see cref="ApplicationBugException"/> class.
		/// </summary>
		public ApplicationBugException()
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ApplicationBugException"/> class
		/// with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ApplicationBugException(string message) : base(message)
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ApplicationBugException"/> class
		/// with a specified error message and a reference to the inner exception
		/// that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		public ApplicationBugException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationBugException"/> class
		/// with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected ApplicationBugException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
