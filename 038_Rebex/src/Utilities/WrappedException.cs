/*
 * Wraps another exception as its inner exception, reusing its message unless one is given.
 */
namespace Utilities
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// A null argument throws when its Message is read.
        /// </summary>
        public WrappedException(System.Exception exception)
            : this(exception.Message, exception)

        {
        }

        public WrappedException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
