/*
 * Declares an internal exception type whose three constructors pass their arguments unchanged to
 * System.Exception.
 */
namespace MailProxy
{
    class MailProxyException : global::System.Exception
    {
        public MailProxyException()
        {
        }

        public MailProxyException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException so the underlying failure stays visible.
        /// </summary>
        public MailProxyException(string message, global::System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
