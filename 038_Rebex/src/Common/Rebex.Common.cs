/*
 * Wraps another exception as its inner exception, copying its message by default.
 */
namespace Common
{
  internal class WrappedException : System.Exception
  {
    /// <summary>
    /// A null inner throws NullReferenceException here, because its Message is read.
    /// </summary>
    public WrappedException(System.Exception inner) : this(inner.Message, inner) {}
    public WrappedException(string message, System.Exception inner) : base(message, inner) {}
  }
}
