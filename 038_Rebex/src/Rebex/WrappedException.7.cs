/*
 * Defines an exception that carries another exception as its inner exception.
 */
namespace Rebex
{
    /// <summary>
    /// Wraps other exceptions.
    /// </summary>
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message; a null argument fails while reading its Message.
        /// </summary>
        public WrappedException(System.Exception ex)
            : this(ex.Message, ex)
        { }

        public WrappedException(string message, System.Exception innerException)
            : base(message, innerException)
        { }
    }

}
