/*
 * Declares an internal exception type whose three constructors only forward an optional message
 * and inner exception to System.Exception.
 */
namespace Rebex.Mail.Internal
{
    internal class InternalMailException : System.Exception
    {
        public InternalMailException() { }
        public InternalMailException(string message) : base(message) { }
        public InternalMailException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
