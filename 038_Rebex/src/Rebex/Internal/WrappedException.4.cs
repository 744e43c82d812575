/*
 * Wraps an exception as its inner exception, copying its message by default.
 */
using System;

namespace Rebex.Internal
{
	internal class WrappedException : Exception
	{
		/// <summary>
		/// Reads inner's message, so inner must not be null here.
		/// </summary>
		public WrappedException(Exception inner) : this(inner.Message, inner)
		{
		}

		public WrappedException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
