/*
 * Wraps another exception as its inner exception, reusing that exception's message unless one is
 * given.
 */
using System;

namespace Rebex
{
	internal class WrappingException : Exception
	{
		/// <summary>
		/// Reads Message directly, so innerException must not be null.
		/// </summary>
		public WrappingException(Exception innerException) : this(innerException.Message, innerException)
		{
		}

		public WrappingException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
