/*
 * Internal exception type that carries a message and, optionally, the exception that caused it.
 */
using System;

namespace eyacb
{
	internal class CertificateException : Exception
	{
		public CertificateException(String message) : base(message) { }

		public CertificateException(String message, System.Exception innerException) : base(message, innerException) { }
	}
}
