/*
 * Wraps an exception as its inner exception, copying its message unless another is given.
 */
#nullable disable
namespace Rebex.Common;

internal class WrappedException : System.Exception
{
  /// <summary>
  /// Reads inner.Message first, so inner must not be null here.
  /// </summary>
  public WrappedException(System.Exception inner) : this(inner.Message, inner)
  {
  }

  public WrappedException(string message, System.Exception inner) : base(message, inner)
  {
  }
}
