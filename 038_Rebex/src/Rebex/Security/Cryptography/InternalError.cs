using System;

namespace Rebex.Security.Cryptography {
	/// <summary>
	/// Exception thrown on internal error in Rebex products. Internal error is an illegal
	/// state of the program that does not depend on the user input or state of the underlying system and
	/// that must be reported to Rebex support team. It should not occur under normal usage.
	/// </summary>
	internal class InternalError : Exception {
		/// <summary>
		/// Casts an exception into internal error with its original message and inner exception.
		/// </summary>
		public InternalError(Exception ex)
			: this(ex.Message, ex) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalError"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception.</param>
		public InternalError(String message, Exception innerException)
			: base(message, innerException) {
		}
	}
}
