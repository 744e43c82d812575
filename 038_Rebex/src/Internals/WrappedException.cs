/*
 * Wraps an exception as the inner exception, copying its message by default.
 */
using System;

namespace Internals {
  class WrappedException: Exception {
    /// <summary>
    /// A null e throws NullReferenceException when reading e.Message.
    /// </summary>
    public WrappedException(Exception e): this(e.Message, e) {
    }

    public WrappedException(string message, Exception innerException): base(message, innerException){
    }
  }
}
