/*
 * Declares a CryptographicException subtype whose constructors pass a message, and optionally an
 * inner exception, straight through.
 */
using System;
using System.Security.Cryptography;

namespace przdo
{
	public class dacgo : CryptographicException
	{
		public dacgo(string message) : base(message)
		{
		}

		public dacgo(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
