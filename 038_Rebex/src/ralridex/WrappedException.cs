/*
 * Wraps another exception as the inner cause, reusing its message unless a message is given.
 */
using System;

namespace ralridex
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// A null innerException throws NullReferenceException here, because its Message is read
		/// first.
		/// </summary>
		public WrappedException(Exception innerException)
			: this(innerException.Message, innerException)
		{
		}

		public WrappedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
