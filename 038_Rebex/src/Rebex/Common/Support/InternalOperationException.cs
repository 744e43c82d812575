/*
 * Declares another assembly-internal exception type, which catch clauses can tell apart from
 * InternalException.
 */
using Rebex.Common.Support;

namespace Rebex.Common.Support
{
    internal class InternalOperationException : System.Exception
    {
        public InternalOperationException(string msg): base(msg)
        {
        }
        
        /// <summary>
        /// Keeps the causing exception as InnerException.
        /// </summary>
        public InternalOperationException(string msg, System.Exception innerException): base(msg, innerException)
        {
        }
    }
}
