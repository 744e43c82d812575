using System;
using System.Runtime.Serialization;

namespace Rebex.StructuredFormat
{
	/// <summary>
	/// The exception that is thrown when a structured format error occurs not caused by the user, such as wrong use of
	/// serializer.
	/// </summary>
	/// <exclude/>
	internal class SFInternalException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SFInternalException"/> class.
		/// </summary>
		public SFInternalException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SFInternalException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public SFInternalException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SFInternalException"/> class.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.
		/// If the innerException parameter is not a null reference, the current exception is raised in a catch block
		/// that handles the inner exception.</param>
		public SFInternalException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SFInternalException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the
		/// exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about
		/// the source or destination.</param>
		protected SFInternalException(SerializationInfo info, StreamingContext context)
			: base(info, context) 
		{
		}
	}
}
