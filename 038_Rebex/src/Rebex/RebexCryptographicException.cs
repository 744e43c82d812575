/*
 * Internal exception type whose three constructors pass their arguments unchanged to Exception.
 */
using System;

namespace Rebex
{
	internal class RebexCryptographicException : Exception
	{
		public RebexCryptographicException()
		{
		}

		public RebexCryptographicException(string message) : base(message)
		{
		}

		/// <summary>
		/// Keeps the underlying failure available through InnerException.
		/// </summary>
		public RebexCryptographicException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
