/*
 * Exception that wraps another exception as its inner cause.
 */
using System;

namespace Rebex.Common
{
	class WrappedException : Exception
	{
		public WrappedException(string message, Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Reuses the inner exception's message, so passing null throws NullReferenceException.
		/// </summary>
		public WrappedException(Exception innerException) : this(innerException.Message, innerException)
		{
		}
	}
}
