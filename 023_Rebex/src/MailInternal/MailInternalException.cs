/*
 * An assembly-internal exception type whose constructors pass their arguments straight to the
 * matching System.Exception constructors.
 */
using System;
namespace MailInternal {
  class MailInternalException : Exception{
    public MailInternalException() : base() { }
    public MailInternalException(string msg) : base(msg) { }
    public MailInternalException(string msg, Exception inner) : base(msg, inner) { }
  }
}
