/*
 * Wraps an exception as inner, reusing its message unless another is given.
 */
using System;



namespace brimebex
{
	internal class WrappedException : System.Exception
	{
		/// <summary>
		/// A null inner throws here, since its Message is read first.
		/// </summary>
		public WrappedException(System.Exception inner) : this(inner.Message, inner)
		{ }

		public WrappedException(string message, System.Exception inner) : base(message, inner)
		{ }
	}
}
