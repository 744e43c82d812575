using System;

namespace Common {
	/// <summary>Wraps an exception.</summary>
	internal class WrappedException : Exception {
		/// <summary>
		/// Initializes a new instance of the WrappedException class.
		/// </summary>
		/// <param name="innerException">The exception that caused the error.</param>
		public WrappedException(Exception innerException) : this(innerException.Message, innerException) {
		}
		/// <summary>
		/// Initializes a new instance of the WrappedException class.
		/// </summary>
		/// <param name="message">The error message.</param>
		/// <param name="innerException">The exception that caused the error.</param>
		public WrappedException(string message, Exception innerException) : base(message, innerException) {
		}
	}
}
