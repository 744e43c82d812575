/*
 * Internal exception type that holds a message and, optionally, an underlying exception.
 */
using System;
namespace CommonErrors {
  internal class OperationFailedException : System.Exception {
    public OperationFailedException(string message) : base(message) {
    }
    /// <summary>
    /// The wrapped exception is exposed as InnerException.
    /// </summary>
    public OperationFailedException(string message, System.Exception innerException) : base(message, innerException) {
    }
  }
}
