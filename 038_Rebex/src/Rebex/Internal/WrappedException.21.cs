/*
 * Wraps another exception as its inner exception, reusing its message unless given one.
 */
using System;

namespace Rebex.Internal
{
	class WrappedException : Exception
	{
		public WrappedException(Exception inner): this(inner.Message, inner) {}

		public WrappedException(String message, Exception inner): base(message, inner) {}
	}
}
