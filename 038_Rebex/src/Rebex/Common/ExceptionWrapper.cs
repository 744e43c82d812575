/*
 * Wraps an exception as its inner exception, reusing its message or taking a given one.
 */
using System;

#nullable disable

namespace Rebex.Common
{
  internal class ExceptionWrapper : Exception
  {
    /// <summary>
    /// A null inner throws NullReferenceException here, because its Message is read first.
    /// </summary>
    public ExceptionWrapper(Exception inner)
      : this(inner.Message, inner)
    {
    }

    public ExceptionWrapper(string message, Exception inner)
      : base(message, inner)
    {
    }
  }
}
