/*
 * Declares two internal exception types that only pass a message and an optional inner exception
 * to Exception.
 */
using System;

namespace Rebex.Internal
{
  internal class InternalException : Exception
  {
    public InternalException (string s)            : base(s) {}
    public InternalException (string s, Exception e) : base(s, e) {}
  }

  /// <summary>
  /// This type derives from Exception directly, so catching InternalException does not catch it.
  /// </summary>
  internal class InternalErrorException : Exception
  {
    public InternalErrorException (string s)            : base(s) {}
    public InternalErrorException (string s, Exception e) : base(s, e) {}
  }
}
