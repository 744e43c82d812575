/*
 * Wraps another exception, reusing its message and keeping it as the inner exception.
 */
using System;

namespace Rebex
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// A null argument throws NullReferenceException when its message is read.
		/// </summary>
		public WrappedException(Exception ex)
			: this(ex.Message, ex)
		{ }

		public WrappedException(string message, Exception innerException)
			: base(message, innerException)
		{ }
	}
}
