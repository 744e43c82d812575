/*
 * Declares an internal exception type whose constructors only pass message and inner exception to
 * Exception.
 */
using System;

namespace Rebex
{
	internal class RebexException: Exception
	{
		public RebexException()
		{
		}

		public RebexException(string message) : base(message)
		{
		}

		public RebexException(string message, Exception innerException) : base(message,innerException)
		{
		}
	}
}
