/*
 * Two exception types with identical constructors that differ only by type, so a catch clause can
 * tell the two failure kinds apart.
 */
namespace Analyzers
{
	using System;
	
	class PrimaryFailureException : Exception {
		public PrimaryFailureException(string message) : base(message) { }
		public PrimaryFailureException(string message, Exception innerException) : base(message, innerException) { }
	}
	
	class SecondaryFailureException : Exception {
		public SecondaryFailureException(string message) : base(message) { }
		/// <summary>
		/// Wrapping keeps the original exception reachable through InnerException.
		/// </summary>
		public SecondaryFailureException(string message, Exception innerException) : base(message, innerException) { }
	}
}
