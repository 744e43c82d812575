namespace Rebex
{
    using System;
    
    
    /// <summary>
    /// An exception that wraps another exception.
    /// </summary>
    internal class TrialException : System.Exception
    {
        
        /// <summary>
        /// Creates new instance of <see cref="TrialException"/>.
        /// </summary>
        /// <param name="inner">Inner exception.</param>
        public TrialException(System.Exception inner) : 
                this(inner.Message, inner)
        {
        }
        
        /// <summary>
        /// Creates new instance of <see cref="TrialException"/>.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        public TrialException(string message, System.Exception inner) : 
                base(message, inner)
        {
        }
    }
}
