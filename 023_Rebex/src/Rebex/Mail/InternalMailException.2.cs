/*
 * Declares an internal exception that adds no members; its constructors forward an optional
 * message and inner exception to System.Exception.
 */
using System;

namespace Rebex.Mail {
  internal class InternalMailException: System.Exception {
    #region Methods

    public InternalMailException() {
    }

    public InternalMailException(string message) : base(message) {
    }

    public InternalMailException(string message, System.Exception innerException) : base(message, innerException) {
    }

    #endregion
  }
}
