/*
 * Wraps another exception as the inner exception of a new internal exception, by default reusing
 * its message.
 */
namespace Rebex
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Passing null throws NullReferenceException, because the message is read before the base
        /// constructor runs.
        /// </summary>
        public WrappedException(System.Exception innerException)
          : this(innerException.Message, innerException)
        {
        }

        public WrappedException(string message, System.Exception innerException)
          : base(message, innerException)
        {
        }
    }
}
