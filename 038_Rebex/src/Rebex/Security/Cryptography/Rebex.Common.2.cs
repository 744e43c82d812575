/*
 * Wraps a lower-level exception as a cryptographic failure, keeping it as the inner exception.
 */
using System;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Used for security failures.
	/// </summary>
	internal class CryptographicException: System.Exception
	{
		/// <summary>
		/// Copies the inner exception's message, so inner must not be null.
		/// </summary>
		public CryptographicException(System.Exception inner) : this(inner.Message, inner) { }
		public CryptographicException(String message, System.Exception inner) : base(message, inner) { }
	}
}
