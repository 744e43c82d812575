/*
 * Exception thrown when a native cryptography call fails.
 */
using System;

namespace Cryptography
{
	internal class CryptoException : Exception
	{
		public CryptoException(string message) : base(message)
		{
		}
	}
}
