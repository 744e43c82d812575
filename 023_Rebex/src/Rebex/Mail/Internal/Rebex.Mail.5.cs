/*
 * Exception type whose three constructors hand the message and inner exception unchanged to
 * System.Exception.
 */
namespace Rebex.Mail.Internal
{
    class InternalMailException : System.Exception
    {
        public InternalMailException()
        {
        }

        public InternalMailException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Wraps a lower-level failure, keeping it reachable through InnerException.
        /// </summary>
        public InternalMailException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
