namespace Rebex.CodeContracts.SymbolicExecution {
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// The exception that is thrown when a node state does not meet expectations.
	/// </summary>
	internal class InvalidNodeStateException : Exception {

		#region Constructors and destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidNodeStateException"/> class.
		/// </summary>
		public InvalidNodeStateException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidNodeStateException"/> class with the specified message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public InvalidNodeStateException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidNodeStateException"/> class with the specified
		/// message and inner exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="inner">The inner exception.</param>
		public InvalidNodeStateException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvalidNodeStateException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected InvalidNodeStateException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
