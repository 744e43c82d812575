/*
 * Wraps an exception as the inner cause, reusing its message unless another is given.
 */
using System;

namespace Rebex
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// A null innerException throws here, since its Message is read first.
		/// </summary>
		public WrappedException(Exception innerException) : this(innerException.Message, innerException)
		{
		}

		public WrappedException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
