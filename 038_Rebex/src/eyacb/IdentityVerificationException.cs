/*
 * Internal exception type that reports a failure through its message text.
 */
using System;

namespace eyacb
{
	internal class IdentityVerificationException : Exception
	{
		public IdentityVerificationException(String message) : base(message) { }

		/// <summary>
		/// The base constructor stores the causing exception and exposes it as InnerException.
		/// </summary>
		public IdentityVerificationException(String message, System.Exception innerException) : base(message, innerException) { }
	}
}
