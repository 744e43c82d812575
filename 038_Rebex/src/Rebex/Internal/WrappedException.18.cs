/*
 * Wraps an exception as inner, reusing its message unless another is given.
 */
using System;

namespace Rebex.Internal
{
  internal class WrappedException : Exception
  {
    /// <summary>
    /// Null inner throws NullReferenceException when its Message is read.
    /// </summary>
    public WrappedException( Exception inner ) : this( inner.Message, inner )
    {
    }

    public WrappedException( String message, Exception inner ) : base( message, inner )
    {
    }
  }
}
