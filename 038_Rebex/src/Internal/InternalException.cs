/*
 * Exception type whose constructors pass a message, optionally with an inner exception, to
 * System.Exception.
 */
namespace Internal;

internal class InternalException : System.Exception
{
	public InternalException(string message) : base(message) {}
	public InternalException(string message, System.Exception innerException) : base(message, innerException) {}
}
