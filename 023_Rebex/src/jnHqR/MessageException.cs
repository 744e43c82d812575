namespace jnHqR {
	using System;

	/// <summary>
	/// The exception that is thrown when the error occured.
	/// </summary>
	[Serializable]
	internal class MessageException : Exception {
		/// <summary>
		/// Creates a new instance of the <see cref="MessageException"/> class with the specified error message.
		/// </summary>
		/// <param name="message">Message describing the exception.</param>
		public MessageException(string message) : base(message) {
		}

		/// <summary>
		/// Creates a new instance of the <see cref="MessageException"/> class with the specified error message.
		/// </summary>
		/// <param name="message">Message describing the exception.</param>
		/// <param name="innerException">Inner exception.</param>
		public MessageException(string message, Exception innerException)
			: base(message, innerException) {
		}

		/// <summary>
		/// Formats with string.Format, so unmatched braces in the format throw FormatException. A
		/// call with exactly a string and an Exception binds to the public overload instead.
		/// </summary>
		internal MessageException(string format, params object[] args) : base(string.Format(format, args)) {
		}
	}
}
