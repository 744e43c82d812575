using System;

namespace Rebex {
	/// <summary>
	/// Exception that is used to indicate internal error.
	/// </summary>
	internal class InternalErrorException : Exception {
		/// <summary>
		/// Reuses the inner error's message, so innerException must not be null.
		/// </summary>
		public InternalErrorException(Exception innerException) : this(innerException.Message, innerException) { }
		public InternalErrorException(string message, Exception innerException) : base(message, innerException) { }
	}
}
