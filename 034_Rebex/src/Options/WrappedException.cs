/*
 * An exception that wraps another, reusing the inner message unless one is given.
 */
using System;

namespace Options
{
internal class WrappedException : Exception
	{
		public WrappedException(Exception inner)
			: this(inner.Message, inner)
		{
		}

		public WrappedException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
