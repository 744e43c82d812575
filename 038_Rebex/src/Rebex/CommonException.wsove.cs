using System;

namespace Rebex
{
    class CommonException : Exception
    {
        /// <summary>
        /// Copies the wrapped exception's message; a null argument throws NullReferenceException
        /// when reading Message.
        /// </summary>
        public CommonException(Exception ex) : this(ex.Message, ex)
        {
        }

        /// <summary>
        /// Message and InnerException come straight from these arguments.
        /// </summary>
        public CommonException(string message, Exception baseException) : base(message, baseException)
        {
        }
    }
}
