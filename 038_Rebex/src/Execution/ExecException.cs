/*
 * Wraps another exception as an ExecException and keeps it as the inner exception.
 */
using System;

namespace Execution
{
	internal class ExecException : System.Exception
	{
        /// <summary>
        /// Reuses the inner exception's message, so a null argument throws NullReferenceException
        /// here.
        /// </summary>
        public ExecException(System.Exception innerException) : this(innerException.Message, innerException)
        {
        }

        public ExecException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

	}

}
