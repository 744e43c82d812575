/*
 * Wraps another exception, keeping it as the inner exception.
 */
namespace CommonInternals
{
    class WrappedException : System.Exception
    {
        /// <summary>
        /// Reuses the wrapped exception's message; a null argument throws NullReferenceException.
        /// </summary>
        public WrappedException(System.Exception ex): this(ex.Message, ex) {}
        public WrappedException(string message, System.Exception innerEx): base(message, innerEx) {}
    }

} 
