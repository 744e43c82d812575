/*
 * Wraps an exception as its inner exception, reusing its message by default.
 */
using System;

namespace Sftp {
	class WrappedException : Exception {
		public WrappedException(Exception inner) : this(inner.Message, inner) { }
		public WrappedException(string message, Exception inner) : base(message, inner) { }
	}
}
