/*
 * Wraps an inner exception, reusing its message unless another message is given.
 */
using System;

namespace mwksu
{
	class WrappedException : Exception
	{
		public WrappedException(Exception inner)
			: this(inner.Message, inner)
		{ }

		public WrappedException(string message, Exception inner)
			: base(message, inner)
		{ }
	}
}
