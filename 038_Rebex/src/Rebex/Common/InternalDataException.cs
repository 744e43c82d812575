/*
 * Internal exception that carries a message and can wrap the inner exception that caused it.
 */
namespace Rebex.Common {
  internal class InternalDataException : System.Exception {

    public InternalDataException(string message): base(message) { }
    public InternalDataException(string message, System.Exception innerException): base(message, innerException) { }
  }
}
