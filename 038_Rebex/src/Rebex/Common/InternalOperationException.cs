/*
 * Assembly-internal exception with a message and, through the second constructor, the exception
 * that caused it.
 */
namespace Rebex.Common {
  internal class InternalOperationException : System.Exception {

    public InternalOperationException(string message): base(message) { }
    public InternalOperationException(string message, System.Exception innerException): base(message, innerException) { }
  }
}
