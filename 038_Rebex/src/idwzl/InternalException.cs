/*
 * Declares an exception type that only forwards the three standard Exception constructors.
 */
using System;

namespace idwzl
{
	internal class InternalException : Exception
	{
		public InternalException()
		{
		}

		public InternalException(string message) : base(message)
		{
		}

		public InternalException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
