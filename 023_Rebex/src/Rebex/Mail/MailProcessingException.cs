/*
 * Declares an internal exception for mail processing errors that passes each constructor straight
 * to Exception.
 */
using System;

namespace Rebex.Mail {
	class MailProcessingException : Exception {
		public MailProcessingException() : base() {}
		public MailProcessingException(string message) : base(message) {}
		/// <summary>
		/// Wraps the causing exception as InnerException.
		/// </summary>
		public MailProcessingException(string message, Exception innerException) : base(message, innerException) {}
	}
}
